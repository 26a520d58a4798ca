/*
 * Exercises level gating, menu navigation, overlays and walking by adding components to the test
 * engine, advancing simulated time with Run and asserting on the active scene, saved prefs, object
 * activity, positions and velocities. Each test builds its own objects through the EngineTest
 * helpers. Obj makes plain objects, active unless passed false. Sound makes audio sources, and Hit
 * makes collision partners. The Walker helper prepares a player beside a stop wall for the walking
 * test.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Menus and navigation, walking and auto walk.</summary>
public class PlayTests : EngineTest
{
    [Fact]
    public void A_level_opens_only_where_progress_reached_and_the_end_of_a_level_saves_it()
    {
        // No level end has saved progress yet, so asking for level 2 plays the message animation
        // instead of loading, and the active scene stays empty.
        var gate = Add<loadlev>();
        (gate.levnumber, gate.level_, gate.msg) = (2, "lev2_1", Add<Animation>());
        gate.chekloadlev();
        Run(0.02f);
        Assert.True(gate.msg.isPlaying);
        Assert.Equal("", Engine.ActiveScene);

        // Level 2 is finished first and level 1 second. Each loads after its one-second timer, yet
        // the saved number is still 2 afterwards, so reaching the earlier level does not lower it.
        foreach (var reached in new[] { 2, 1 })
        {
            // Added with false and switched on only after its fields are filled, so the component
            // already has its level, number and one-second time when it starts.
            var end = Add<lev_next_start>(null, false);
            (end.time_, end.lev, end.levnumber) = (1, "lev" + reached + "_1", reached);
            end.gameObject.SetActive(true);
            Run(1.02f);
            Assert.Equal("lev" + reached + "_1", Engine.ActiveScene);
        }
        Assert.Equal(2, ObscuredPrefs.GetInt("levnumber"));
        // With progress now at 2, the same request for lev2_1 loads the scene instead of showing
        // the message.
        gate = Add<loadlev>();
        (gate.levnumber, gate.level_) = (2, "lev2_1");
        gate.chekloadlev();
        Run(0.02f);
        Assert.Equal("lev2_1", Engine.ActiveScene);
    }

    [Fact]
    public void Menus_go_through_the_story_once_load_on_time_and_go_back_or_quit()
    {
        // The first press of the next button goes to the story scene rather than straight to the
        // level.
        var next = Add<lev_next>();
        (next.lev, next.klick_) = ("lev1_1", Sound());
        next.levonload();
        Run(0.02f);
        Assert.Equal("stori", Engine.ActiveScene);
        var story = Add<store_script>();
        // Five pictures, only the first active, are each shown for one second. At 4.1 s the fifth
        // shows and the fourth is hidden, and one more second loads the target level.
        var pics = Enumerable.Range(0, 5).Select(i => Obj("pic" + i, i == 0)).ToArray();
        (story.pic1, story.pic2, story.pic3, story.pic4, story.pic5, story.times) = (pics[0], pics[1], pics[2], pics[3], pics[4], new[] { 1f, 1, 1, 1, 1 });
        Run(4.1f);
        Assert.True(pics[4].activeSelf && !pics[3].activeSelf);
        Run(1);
        Assert.Equal("lev1_1", Engine.ActiveScene);
        // A second press skips the story, loads the level directly and plays the click sound.
        next = Add<lev_next>();
        (next.lev, next.klick_) = ("lev1_1", Sound());
        next.levonload();
        Assert.True(next.klick_.isPlaying);
        Run(0.02f);
        Assert.Equal("lev1_1", Engine.ActiveScene);

        // The scene loads once timeS_ seconds have passed, so 2.02 s covers the 2-second wait.
        var timed = Add<end_anim>();
        (timed.lev, timed.timeS_) = ("menu", 2);
        Run(2.02f);
        Assert.Equal("menu", Engine.ActiveScene);
        // With splash and menu in the scene list, Escape from menu loads the component's lev,
        // login. Escape from splash instead asks the application to quit.
        Engine.Scenes.AddRange(new[] { "splash", "menu" });
        Add<nextsence>().lev = "login";
        Run(0.02f);
        Input.PressKey(KeyCode.Escape);
        Run(0.04f);
        Assert.Equal("login", Engine.ActiveScene);
        Engine.ActiveScene = "splash";
        Add<nextsence>();
        Run(0.02f);
        Input.PressKey(KeyCode.Escape);
        Run(0.02f);
        Assert.True(Engine.QuitRequested);
        Engine.Scenes.Clear();
        // Resetting first means the quit flag checked next can only come from the OK button.
        Engine.Reset();
        var ok = Add<btn_ok>();
        ok.click_ = Sound();
        ok.yes_();
        Assert.True(Engine.QuitRequested && ok.click_.isPlaying);
    }

    [Fact]
    public void Menu_panel_animates_the_level_list_scrolls_links_open_and_share_sends_a_text()
    {
        var menu = Add<animationmenu>();
        (menu.anim, menu.panel, menu.panel_anim) = (Add<Animator>(), Obj("panel", false), Obj("anim", false));
        // Opening shows both panel objects and sets the open Animator state. Closing hides the
        // panel and sets the closing state.
        menu.playanimation();
        Assert.True(menu.panel.activeSelf && menu.panel_anim.activeSelf);
        Assert.Equal("menulogin_aom", menu.anim.state);
        menu.stopanim();
        Assert.False(menu.panel.activeSelf);
        Assert.Equal("menulogin_die", menu.anim.state);

        var list = Add<scrolrectscript>();
        (list.scrolrect, list.btnr, list.btnl) = (Add<ScrollRect>(), Obj("right"), Obj("left"));
        list.scrolrect.horizontalNormalizedPosition = 0.5f;
        var arrow = list.gameObject.AddComponent<scrolmove>();
        // The arrow's link to the list is a non-public field, so it is set by reflection.
        typeof(scrolmove).GetField("scrolrectscript", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(arrow, list);
        // Holding the arrow for 0.2 s moves the list from 0.5 to 0.6. After the mouse is released,
        // another 0.2 s leaves it at 0.6.
        arrow.presed();
        Run(0.2f);
        Assert.Equal(0.6f, list.scrolrect.horizontalNormalizedPosition, 3);
        Input.ReleaseMouse();
        Run(0.2f);
        Assert.Equal(0.6f, list.scrolrect.horizontalNormalizedPosition, 3);
        // Scrolled past the right end, at 1.1, the right arrow hides and the left arrow shows.
        list.scrolrect.horizontalNormalizedPosition = 1.1f;
        Run(0.02f);
        Assert.True(list.btnl.activeSelf && !list.btnr.activeSelf);

        var links = Add<insta_tel>();
        (links.insta, links.tel, links.sit) = ("https://insta.example/a", "tg://b", "https://site.example/");
        // loadtel opens the tel address, which the engine records as the last URL.
        links.loadtel();
        Assert.Equal("tg://b", Application.LastURL);

        var share = Add<shar_>();
        (share.shareButton, share.shareMessage) = (Add<Button>(), "play with me");
        // The share intent is checked through console output, so the console is captured, and the
        // finally block restores it even if the click throws.
        var output = new System.IO.StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            // One frame runs before the click so the component's start-up code has run first.
            Run(0.02f);
            share.shareButton.onClick.Invoke();
        }
        finally { System.Console.SetOut(console); }
        // The written output names the Android send action and carries the message as its extra
        // text.
        Assert.Contains("android.intent.action.SEND", output.ToString());
        Assert.Contains("android.intent.extra.TEXT=play with me", output.ToString());
    }

    [Fact]
    public void Store_button_shows_from_the_second_run_and_loading_overlays_hide_or_warn()
    {
        // Two components are added in turn. The first leaves the store button hidden and the
        // second shows it.
        foreach (var second in new[] { false, true })
        {
            var store = Add<butoonsore>();
            store.btn = Obj("store", false);
            Run(0.02f);
            Assert.Equal(second, store.btn.activeSelf);
        }
        var load = Add<animload>();
        // The loading overlay deactivates its own object after timedis seconds.
        load.timedis = 1;
        Run(1.02f);
        Assert.False(load.gameObject.activeSelf);

        // Without a network, the overlay and the no-network message are both up after one second.
        // Once reachability returns, another 1.1 s hides both.
        Application.internetReachability = NetworkReachability.NotReachable;
        var net = Add<animloadnet>();
        (net.name_, net.timedis, net.timechek, net.load_, net.msegnonet) = ("internetneed", 0.5f, 0.5f, Obj("load"), Obj("nonet", false));
        Run(1);
        Assert.True(net.load_.activeSelf && net.msegnonet.activeSelf);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Run(1.1f);
        Assert.False(net.load_.activeSelf || net.msegnonet.activeSelf);
    }

    /// <summary>
    /// Builds a player with an Animator and a cheer sound beside a stop wall, and runs one frame so
    /// the components start. The cheer source is returned through out so a test can play it.
    /// </summary>
    static charecter_move Walker(out AudioSource cheer)
    {
        var wall = Add<StopWall>();
        var player = Add<charecter_move>("Player");
        player.gameObject.AddComponent<Animator>();
        player.tashvigh = cheer = Sound();
        Run(0.02f);
        return player;
    }

    [Fact]
    public void Walking_follows_the_buttons_at_its_speed_with_the_camera_background_and_follower()
    {
        var player = Walker(out var cheer);
        var cam = Add<camra_ctrl>();
        cam.boobee = player.transform;
        var back = Add<BachgroundMove>();
        back.speed = 0.1f;
        var follower = Add<folower_cha>();
        follower.player = player.transform;
        // After one second walking right, the player is near x 6 and faces right. The follower is
        // mirrored and one unit behind, and the background has moved past 5.
        player.walkright();
        Run(1);
        Assert.Equal(6, player.transform.position.x, 0);
        Assert.True(player.facingRight);
        Assert.Equal(-1, follower.transform.localScale.x);
        Assert.Equal(player.transform.position.x - 1, follower.transform.position.x, 0);
        Assert.True(back.transform.position.x > 5);
        // The camera's lead on the player grows by 0.1 over the next half second.
        float lead = cam.transform.position.x - player.transform.position.x;
        Run(0.5f);
        Assert.Equal(lead + 0.1f, cam.transform.position.x - player.transform.position.x, 3);
        // Releasing the right button brings the horizontal velocity to 0.
        player.walkrightup();
        Run(0.1f);
        Assert.Equal(0, player.Rb.velocity.x);

        // With the player touching the stop wall, walking left gives a velocity of -5 and flips
        // its scale to face left.
        StopWall.instance.gameObject.SendMessage("OnTriggerStay2D", player.GetComponent<BoxCollider2D>());
        player.walkleft();
        Run(0.02f);
        Assert.Equal(-5, player.Rb.velocity.x);
        Assert.True(!player.facingRight && player.transform.localScale.x < 0);
        // A mane hit stops the player. While the cheer sound plays, the right button does not
        // start it again.
        player.gameObject.SendMessage("OnTriggerEnter2D", Hit("mane"));
        Run(0.02f);
        Assert.Equal(0, player.Rb.velocity.x);
        cheer.Play();
        player.walkright();
        Run(0.02f);
        Assert.Equal(0, player.Rb.velocity.x);
    }

    [Fact]
    public void Auto_walk_starts_after_half_a_second_stops_at_an_obstacle_and_goes_on_when_the_question_goes()
    {
        // With speedx 3 and the cheer sound playing, the velocity is still 0 at 1.4 s and reaches
        // 3 by 1.6 s.
        var walker = Add<moveAuoto>();
        walker.gameObject.AddComponent<Animator>();
        (walker.speedx, walker.tashvigh) = (3, Sound());
        walker.tashvigh.Play();
        Run(1.4f);
        Assert.Equal(0, walker.Rb.velocity.x);
        Run(0.2f);
        Assert.Equal(3, walker.Rb.velocity.x);
        // A mane hit stops the walker. Destroying a CallMove object lets it move at 3 again within
        // 0.6 s.
        walker.gameObject.SendMessage("OnTriggerEnter2D", Hit("mane"));
        Run(1);
        Assert.Equal(0, walker.Rb.velocity.x);
        var question = Add<CallMove>();
        Object.Destroy(question.gameObject);
        Run(0.6f);
        Assert.Equal(3, walker.Rb.velocity.x);
    }
}
