/*
 * Checks Persian text shaping and the scenery and effect scripts on the test engine by running
 * simulated time and asserting on text, positions, angles, collider sizes, object activity and
 * Animator states. The scenery test sets up many independent components, checks them together
 * after one 0.2-second run, then checks a few again after short further runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Persian text, scenery and effects.</summary>
public class SceneryTests : EngineTest
{
    [Fact]
    public void Labels_and_typed_text_show_shaped_for_display()
    {
        var label = Add<Text>();
        label.text = "سلام 12";
        label.gameObject.AddComponent<mefarsi>();
        var typing = Add<inputpersian>();
        (typing.inputtext, typing.view_) = (Add<Text>(), Add<Text>());
        typing.inputtext.text = "پل";
        Run(0.02f);
        // The expected strings are fixed presentation-form code points. For the label, the digits
        // end up at the front, and the typed text appears shaped in view_.
        Assert.Equal("12 \uFEE1\uFEFC\uFEB3", label.text);
        Assert.Equal("\uFEDE\uFB58", typing.view_.text);
    }

    [Fact]
    public void Scenery_moves_blinks_spins_and_reacts_as_its_scene_runs()
    {
        var cam = Add<Camera>();
        // Every component below is set up before any time passes, so all of them are checked
        // together after the single 0.2-second run.
        var back = Add<anim_back_>();
        (back.name_, back.back_anim_, back.kaj, back.camer1, back.speed) = ("bird", back.gameObject, Obj("kaj"), cam, 0.5f);
        back.bird = Enumerable.Range(0, 6).Select(i => Obj("bird" + i, false)).ToArray();
        var crow = Add<move_kalagh>();
        (crow.back_anim_, crow.kaj, crow.camer1, crow.speed_) = (crow.gameObject, back.kaj, cam, 2);
        // The random birds component is added inactive and switched on after count and birds are
        // set. Exactly one of the four birds is active right away.
        var birds = Add<rando_birds>(null, false);
        (birds.count, birds.camer1, birds.birds) = (3, cam, Enumerable.Range(0, 4).Select(i => Obj("b" + i, false)).ToArray());
        birds.gameObject.SetActive(true);
        Assert.Single(birds.birds, b => b.activeSelf);
        var blink = Add<pelk>();
        (blink.time_, blink.p) = (0.1f, Obj("p"));
        var box = Add<box_colidr>();
        box.bx = box.gameObject.AddComponent<BoxCollider2D>();
        box.bx.size = new Vector2(0.5f, 2);
        var spin = Add<rotation_obj>();
        spin.a = 90;
        var sun = Add<sun_light>();
        sun.time_ = 0.1f;
        var sunObj = sun.gameObject;
        var glue = Add<transformpos>();
        glue.posation_ = crow.gameObject;
        var finger = Add<move_angosht>();
        finger.maghsad = Obj("maghsad");
        (finger.maghsad.transform.position, finger.time_s) = (new Vector3(1, 0, 0), 0.2f);
        var cheer = Add<script_animtashvigh>();
        (cheer.tashvigh, cheer.boobee) = (Sound(), Add<Animator>());
        var walk = Add<anim_move>();
        (walk.anim, walk.animation_) = (Add<Animator>(), "walk");
        var ground = Add<colision_zamin>();
        (ground.ghool, ground.point1, ground.efect_colision) = (Obj("ghool"), Obj("point1"), Obj("efect", false));
        // After 0.2 s, the background has reached x -5, the crow -20 and the spin 18 degrees. The
        // collider width is 1 and the sun object has been destroyed.
        Run(0.2f);
        Assert.Contains(back.bird, b => b.activeSelf);
        Assert.Equal(-5, back.transform.position.x, 3);
        Assert.Equal(-20, crow.transform.position.x, 3);
        Assert.True(glue.transform.position == crow.transform.position);
        Assert.Equal(18, spin.transform.eulerAngles.z, 3);
        Assert.Equal(1, box.bx.size.x);
        Assert.DoesNotContain(sunObj, Engine.Objects);
        Assert.True(ground.efect_colision.activeSelf);
        Assert.Equal("walk", walk.anim.state);
        Assert.False(blink.p.activeSelf);
        Assert.True(finger.transform.position.x > 0.5f);
        // Another 0.06 s brings the finger back below 0.1 and moves the crow from -20 to 10.
        Run(0.06f);
        Assert.True(finger.transform.position.x < 0.1f);
        Assert.Equal(10, crow.transform.position.x, 3);
        // Playing the cheer sound sets the boobihapy state. Moving ghool to x 1 turns the ground
        // effect off.
        cheer.tashvigh.Play();
        ground.ghool.transform.position = new Vector3(1, 0, 0);
        Run(0.02f);
        Assert.Equal("boobihapy", cheer.boobee.state);
        Assert.False(ground.efect_colision.activeSelf);

        var click = Add<enbel_klick>();
        (click.g1, click.g2) = (Obj("g1"), Obj("g2", false));
        var music = click.gameObject.AddComponent<play_music>();
        music.music_ = Sound();
        // The click also plays the music component on the same object.
        click.gameObject.SendMessage("OnMouseDown");
        Assert.True(!click.g1.activeSelf && click.g2.activeSelf && music.music_.isPlaying);
        var end = Add<nextlevel>();
        (end.obj_f, end.obj_t) = (new[] { Obj("f") }, new[] { Obj("t", false) });
        // A Player hit on the level end deactivates the obj_f objects and activates the obj_t
        // ones.
        end.gameObject.SendMessage("OnTriggerEnter2D", Hit("Player"));
        Assert.True(!end.obj_f[0].activeSelf && end.obj_t[0].activeSelf);
    }
}
