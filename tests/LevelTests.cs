/*
 * Plays the level scripts through Engine: each test wires components to plain objects, sends the
 * messages a player would cause, such as OnMouseDown or OnTriggerEnter2D, runs the frame clock and
 * checks objects, prefs and the scene. Clones finds copies a script instantiated, which Unity
 * names after the source plus (Clone). The statics alfba_.count_, alfba_.UsedObjects and
 * soot_b.tircount are set by the tests, since EngineTest does not reset them, and Fight builds the
 * boss scene that two tests share.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Questions, coins, lives, the boss fight, the drag puzzle, the chest.</summary>
public class LevelTests : EngineTest
{
    static GameObject[] Clones(string name) => Engine.Objects.Where(g => g.name == name + "(Clone)").ToArray();

    [Fact]
    public void Letter_question_plays_picks_letters_in_order_then_rewards_and_opens_the_next_level()
    {
        // count_ and UsedObjects are statics that outlive a test, so both are cleared first.
        alfba_.count_ = 0;
        alfba_.UsedObjects.Clear();
        // random_soal is created inactive so its fields are set before it wakes; enabling it must
        // turn on exactly one question, and soal is then forced on so the rest does not depend on
        // the draw.
        var pick = Add<random_soal>(null, false);
        var soal = Obj("soal");
        (pick.count, pick.soal) = (3, new[] { soal, Obj("other") });
        pick.soal.ToList().ForEach(q => q.SetActive(false));
        pick.gameObject.SetActive(true);
        Assert.Single(pick.soal, q => q.activeSelf);
        soal.SetActive(true);

        var near = Add<colision_soal_sound>();
        (near.name_obj, near.how_q, near.soundsoal) = ("Player", 1, new[] { Sound(), Sound() });
        var crow = Add<speak_kalakh>();
        (crow.soundsoal, crow.anim) = (near.soundsoal, Add<Animator>());
        var mouth = Add<speak_anim_b>();
        (mouth.anim, mouth.speak_audio, mouth.speak_) = (Add<Animator>(), near.soundsoal[1], "speak");
        var nearObj = near.gameObject;
        // A Player entering near's trigger must play the second sound, set the crow's animator to
        // kalagh_idel and the mouth's to speak, and near must be destroyed by 1.14 s.
        nearObj.SendMessage("OnTriggerEnter2D", Hit("Player"));
        Run(0.04f);
        Assert.True(near.soundsoal[1].isPlaying);
        Assert.Equal(("kalagh_idel", "speak"), (crow.anim.state, mouth.anim.state));
        Run(1.1f);
        Assert.DoesNotContain(nearObj, Engine.Objects);
        crow.gameObject.SendMessage("OnMouseDown");
        Assert.True(crow.soundsoal[1].isPlaying);
        var animal = Add<speaking_animals>();
        (animal.speak, animal.tashvigh, animal.anim, animal.speaking) = (Sound(), Sound(), Add<Animator>(), "speak");
        Run(0.02f);
        animal.gameObject.SendMessage("OnMouseDown");
        Run(0.02f);
        Assert.Equal("speak", animal.anim.state);

        var d = soal.AddComponent<dis_akhar>();
        (d.efectgol, d.tashvigh, d.mane_1) = (Obj("gol", false), Sound(), Obj("mane"));
        var next = Add<lev_next_start>(null, false);
        (next.lev, next.time_) = ("lev1_2", 2);
        soal.AddComponent<destroy_>().lev_next = next.gameObject;
        var hand = soal.AddComponent<des_angosht>().panel_ = Obj("hand");
        var letters = new[] { Add<alfba_>("a", true, soal), Add<alfba_>("b", true, soal) };
        var (mony, ok) = (Obj("mony", false), Sound());
        for (int i = 0; i < 2; i++)
        {
            var l = letters[i];
            (l.kalame, l.tedad_, l.soal_, l.mony_, l.add_show, l.efecttrue) = ("ab"[i].ToString(), 2, soal, mony, Obj(), Obj("efect"));
            (l.ok, l.sedash) = (ok, ok);
            // Only letter a's collider starts enabled and each next_ is the collider to enable
            // after that letter, so picks must follow the order a then b; b's next_ is a spare
            // collider.
            l.gameObject.AddComponent<BoxCollider2D>().enabled = i == 0;
        }
        (letters[0].next_, letters[1].next_) = (letters[1].GetComponent<BoxCollider2D>(), Add<BoxCollider2D>());
        Run(0.02f);
        letters[0].gameObject.SendMessage("OnMouseOver");
        Run(0.02f);
        Assert.True(letters[1].GetComponent<BoxCollider2D>().enabled && !letters[0].GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, alfba_.count_);
        letters[1].gameObject.SendMessage("OnMouseOver");
        Run(0.02f);
        // Picking b completes the two-letter word (tedad_ 2): the coins show, ok and d.tashvigh
        // play, one efect clone appears, the question, mane_1 and the hand are destroyed and the
        // starter is active.
        Assert.True(mony.activeSelf && ok.isPlaying && d.tashvigh.isPlaying && d.efectgol.activeSelf);
        Assert.Single(Clones("efect"));
        Assert.DoesNotContain(soal, Engine.Objects);
        Assert.DoesNotContain(d.mane_1, Engine.Objects);
        Assert.DoesNotContain(hand, Engine.Objects);
        Assert.True(next.gameObject.activeSelf);
        // lev1_2 must be loaded 2 s after the starter was activated, matching its time_ of 2.
        Run(2);
        Assert.Equal("lev1_2", Engine.ActiveScene);
    }

    [Fact]
    public void Coins_fly_to_the_counter_and_each_adds_one_and_a_levels_coins_count_once()
    {
        var counter = Add<pil_script>();
        counter.pil_txt = Add<Text>();
        counter.pil_txt.text = "5";
        var reward = Add<anim_mony>(null, false);
        (reward.sucsess_, reward.maghsad, reward.efecttrue, reward.time_s) = (Sound(), Obj("counter"), Obj("efect"), 1);
        reward.maghsad.transform.position = new Vector3(4, 2, 0);
        var coin = Add<follow_target>();
        (coin.efect, coin.coinsound, coin.atarget, coin.mspeed) = (Obj("efect2"), Sound(), reward.maghsad.transform, 0.5f);
        var coinObj = coin.gameObject;
        coinObj.AddComponent<rotat_coin>().speed_ = 90;
        reward.gameObject.SetActive(true);
        Run(0.1f);
        Assert.Equal(5, ObscuredPrefs.GetInt("pil"));
        // Within 0.7 s the coin must reach the counter at (4, 2, 0), be destroyed with its sound
        // and add one coin, 5 to 6.
        Run(0.6f);
        Assert.DoesNotContain(coinObj, Engine.Objects);
        Assert.True(coin.coinsound.isPlaying);
        Assert.Equal(6, ObscuredPrefs.GetInt("pil"));
        var rewardObj = reward.gameObject;
        // The reward must sit exactly on the counter at 1.9 s and by 2.1 s be destroyed, with pil
        // and the text both at 7.
        Run(1.2f);
        Assert.True(reward.transform.position == reward.maghsad.transform.position);
        Run(0.2f);
        Assert.DoesNotContain(rewardObj, Engine.Objects);
        Assert.Equal(7, ObscuredPrefs.GetInt("pil"));
        Assert.Equal("7", counter.pil_txt.text);
        Assert.Single(Clones("efect"));

        // A fresh counter whose text starts at 5 must show 7, the total reached before the reset.
        Engine.Reset();
        counter = Add<pil_script>();
        counter.pil_txt = Add<Text>();
        counter.pil_txt.text = "5";
        Run(0.02f);
        Assert.Equal("7", counter.pil_txt.text);
    }

    [Fact]
    public void Wrong_choices_lower_the_health_bar_by_the_penalty_and_at_zero_the_retry_panel_shows()
    {
        // how_manfe_ is the loss per wrong choice: the bar goes 1 to 0.5 to 0, and only at 0 does
        // the retry panel show with its sound.
        Add<how_manfee>().how_manfe_ = 0.5f;
        var lives = Add<joon_b>();
        (lives.joon_, lives.panel_try, lives.soals_, lives.trysound) = (Add<Image>(), Obj("try", false), Obj("soals"), Sound());
        var wrong = Add<javab_ghalat>("wrong", true, lives.soals_);
        var box = wrong.gameObject.AddComponent<BoxCollider2D>();
        var round = Add<CircleCollider2D>("round", true, lives.soals_);
        Run(0.02f);
        wrong.gameObject.SendMessage("OnMouseDown");
        Run(0.02f);
        Assert.Equal(0.5f, lives.joon_.fillAmount);
        Assert.False(lives.panel_try.activeSelf);
        wrong.gameObject.SendMessage("OnMouseDown");
        Run(0.02f);
        Assert.Equal(0, lives.joon_.fillAmount);
        Assert.True(lives.panel_try.activeSelf && lives.trysound.isPlaying);
        Assert.False(box.enabled || round.enabled);
        Run(1.1f);
        Assert.False(lives.trysound.isPlaying);
    }

    static show_joon Fight(out soot_b player)
    {
        var bars = Add<show_joon>();
        (bars.joon, bars.joon_b, bars.trypanel, bars.bobi) = (Add<Image>(), Add<Image>(), Obj("try", false), Obj("bobi"));
        // ghols holds the live enemy, its inactive dead form and its UI; a kill must swap the
        // first two and hide the third.
        bars.ghols = new[] { Obj("ghol"), Obj("ghol dead", false), Obj("ghol ui") };
        (bars.trysound, bars.diebobi, bars.dieghols) = (Sound(), Sound(), Sound());
        player = bars.bobi.AddComponent<soot_b>();
        bars.bobi.AddComponent<destroyanim>().bobidie = Obj("bobidie");
        var arrow = Add<colision_tir_ghols>("tir");
        arrow.gameObject.AddComponent<Rigidbody2D>();
        (arrow.name_, arrow.separ, arrow.howlow, arrow.ef_coli) = ("ghol", "wall", 0.25f, Obj("hit"));
        (player.projecttile, player.velocity) = (arrow.gameObject, new Vector2(8, 0));
        // tircount is a static shot counter; set to 5 here, it must read 0 after the first frame.
        soot_b.tircount = 5;
        Run(0.02f);
        return bars;
    }

    [Fact]
    public void Boss_fight_arrows_fly_the_way_their_shooter_faces_and_hits_kill_the_enemy()
    {
        var bars = Fight(out var player);
        Assert.Equal(0, soot_b.tircount);
        var ghol = Add<event_ghols>();
        (ghol.parnt_, ghol.time_, ghol.cooldown, ghol.velocity) = (Obj("parnt"), new[] { 0.5f }, 0.4f, new Vector2(6, 0));
        ghol.parnt_.AddComponent<Animator>();
        (ghol.hayola, ghol.partab_, ghol.projecttile) = (Sound(), Sound(), Obj("tirghol"));
        ghol.projecttile.AddComponent<Rigidbody2D>();
        // The ghol faces left, so every arrow it fires must travel at -6, the negated x of its
        // velocity.
        ghol.transform.localScale = new Vector3(-1, 1, 1);
        var states = new System.Collections.Generic.HashSet<string>();
        // Sampled every 0.5 s for 30 s, the animator must show only defa, ghol_shoot and idelgool,
        // each at least once.
        for (int i = 0; i < 60; i++)
        {
            Run(0.5f);
            states.Add(ghol.parnt_.GetComponent<Animator>().state);
        }
        Assert.Equal(new[] { "defa", "ghol_shoot", "idelgool" }, states.Where(s => s != null).OrderBy(s => s));
        Assert.All(Clones("tirghol"), a => Assert.Equal(-6, a.GetComponent<Rigidbody2D>().velocity.x));
        Assert.NotEmpty(Clones("tirghol"));
        Object.Destroy(ghol.gameObject);

        player.transform.localScale = new Vector3(-1, 1, 1);
        // Facing left, all four shots must be left of x -0.4 after 0.1 s and fly at -8.
        for (int i = 0; i < 4; i++) player.soot();
        Run(0.1f);
        var shots = Clones("tir");
        Assert.Equal(4, shots.Length);
        Assert.All(shots, a => Assert.True(a.transform.position.x < -0.4f && a.GetComponent<Rigidbody2D>().velocity.x == -8));
        // Three ghol hits take the enemy bar from 1 to 0.25 (3 × 0.25 lost), and the wall hit
        // removes the fourth arrow.
        foreach (var a in shots.Take(3)) a.SendMessage("OnTriggerEnter2D", Hit("ghol"));
        shots[3].SendMessage("OnTriggerEnter2D", Hit("wall"));
        Run(0.02f);
        Assert.Equal(0.25f, bars.joon.fillAmount);
        Assert.Empty(Clones("tir"));
        // A fifth hit empties the bar: the enemy must switch to its dead form with its death
        // sound, the player stays, and no retry panel follows within 2.1 s.
        player.soot();
        Run(0.02f);
        Clones("tir")[0].SendMessage("OnTriggerEnter2D", Hit("ghol"));
        Run(0.04f);
        Assert.True(!bars.ghols[0].activeSelf && bars.ghols[1].activeSelf && !bars.ghols[2].activeSelf);
        Assert.True(bars.dieghols.isPlaying && bars.bobi.activeSelf);
        Run(2.1f);
        Assert.False(bars.trypanel.activeSelf);
        Assert.Empty(Clones("tir"));
    }

    [Fact]
    public void Boss_fight_is_lost_when_the_players_bar_empties_or_after_10_shots_with_the_enemy_alive()
    {
        var bars = Fight(out var player);
        // Nine missed shots keep the player alive; the tenth must hide it, spawn one bobidie clone
        // and bring the retry panel between 1.92 s and 2.12 s later.
        for (int i = 0; i < 9; i++) player.soot();
        Run(0.1f);
        Assert.True(bars.bobi.activeSelf);
        player.soot();
        Run(0.02f);
        Assert.False(bars.bobi.activeSelf);
        Assert.Single(Clones("bobidie"));
        Run(1.9f);
        Assert.False(bars.trypanel.activeSelf);
        Run(0.2f);
        Assert.True(bars.trypanel.activeSelf && bars.trysound.isPlaying);

        Engine.Reset();
        bars = Fight(out player);
        // A hit with howlow 1 on the Player empties the player's bar at once, which must also hide
        // the player and show the retry panel.
        var hit = Add<colision_tir_bobi>();
        (hit.name_, hit.howlow, hit.ef_coli) = ("Player", 1, Obj("hit"));
        hit.gameObject.SendMessage("OnTriggerEnter2D", Hit("Player"));
        Run(2.1f);
        Assert.Equal(0, bars.joon_b.fillAmount);
        Assert.True(!bars.bobi.activeSelf && bars.trypanel.activeSelf);
    }

    [Fact]
    public void Dragged_piece_follows_the_pointer_snaps_to_its_target_when_let_go_near_it_and_shows_the_menu()
    {
        var cam = Add<Camera>();
        cam.gameObject.tag = "MainCamera";
        var piece = Add<dragdrop_>();
        (piece.sound_drop, piece.distance, piece.target) = (Sound(), 0.5f, Obj("target"));
        var finish = Add<check_finish>();
        (finish.point_, finish.menu) = (new[] { piece.gameObject, piece.target }, Obj("menu", false));
        finish.point_[1].transform.position = new Vector3(1, -1, 0);
        piece.gameObject.SendMessage("OnMouseDown");
        Assert.True(piece.sound_drop.isPlaying);
        // The expected position implies 108 pixels per world unit around the screen centre (960,
        // 540): the first pointer maps to (2, 1), about 2.24 from the target at (1, -1), beyond
        // 0.5, so the piece stays; the second maps to about (1.19, -0.91), 0.21 away, so it snaps
        // and finishes.
        foreach (var (pointer, lands) in new[] { (new Vector3(960 + 216, 540 + 108, 0), false), (new Vector3(960 + 128, 540 - 98, 0), true) })
        {
            Input.mousePosition = pointer;
            piece.gameObject.SendMessage("OnMouseDrag");
            Run(0.02f);
            Assert.False(finish.menu.activeSelf);
            piece.gameObject.SendMessage("OnMouseUp");
            Run(0.02f);
            Assert.True(lands ? finish.menu.activeSelf && !piece.gameObject.activeSelf : piece.transform.position == new Vector3(2, 1, 0) && !finish.menu.activeSelf);
        }
    }

    [Fact]
    public void Touching_the_chest_opens_it_saves_the_cup_and_ends_the_game_after_20_s()
    {
        var chest = Add<opensandogh>();
        chest.gameObject.AddComponent<Animator>();
        (chest.name_, chest.animationname, chest.cup, chest.ui_) = ("Player", "open", Obj("cup", false), Obj("ui"));
        (chest.end, chest.end2, chest.end3) = (Sound(), Sound(), Sound());
        Run(0.02f);
        // Touching the chest must play open, store cup 1 in ObscuredPrefs and hide the UI and the
        // cup at once, with the cup appearing about a second later.
        chest.gameObject.SendMessage("OnTriggerEnter2D", Hit("Player"));
        Assert.Equal("open", chest.GetComponent<Animator>().state);
        Assert.Equal("1", ObscuredPrefs.GetString("cup"));
        Assert.False(chest.ui_.activeSelf || chest.cup.activeSelf);
        Run(1.02f);
        Assert.True(chest.cup.activeSelf && chest.end.isPlaying && chest.end3.isPlaying);
        // The scene must still be empty 19.92 s after the touch and be endback by 20.02 s.
        Run(18.9f);
        Assert.Equal("", Engine.ActiveScene);
        Run(0.1f);
        Assert.Equal("endback", Engine.ActiveScene);
    }
}
