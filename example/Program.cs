// The start: a console program that plays the engine's part. It builds the splash, the login scene
// and the main menu in code when SceneManager.sceneLoaded names them, joins the game's scripts as the
// scenes would, presses the buttons as a player would and prints what the screen shows.
// Usage: Example NAME CITY PHONE [g|b]; the SMS code is read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
        Obj(name, parent, active).AddComponent<T>();

    static void Play(float seconds)
    {
        for (float t = 0; t < seconds && !Engine.QuitRequested; t += 0.1f)
        {
            Engine.Frame(0.1f);
            Show();
        }
    }

    /// <summary>Prints what changed on the screen: objects shown or hidden, texts, animations played.</summary>
    static void Show()
    {
        foreach (var g in shown.Keys.Where(g => !Engine.Objects.Contains(g)).ToList()) shown.Remove(g);
        foreach (var g in Engine.Objects)
        {
            string state = !g.activeInHierarchy ? "" : "on" + g.GetComponent<Text>()?.text + (g.GetComponent<Animation>()?.isPlaying == true ? "plays" : "");
            if (shown.TryGetValue(g, out var before) ? before == state : state == "") continue;
            shown[g] = state;
            Console.WriteLine(state == "" ? "  - " + g.name : "  + " + g.name + (state.Length > 2 ? ": " + state.Substring(2) : ""));
        }
    }

    static void Build(Scene scene)
    {
        Console.WriteLine("[scene " + scene.name + "]");
        if (scene.name == "splash")
        {
            var s = Add<splash>("splash");
            s.splashimag = s.gameObject.AddComponent<Image>();
            s.loadmain = "menu";
            s.login = "login";
        }
        else if (scene.name == "login") BuildLogin();
        else if (scene.name == "menu") BuildMenu();
    }

    static login form;
    static login_cod codeForm;
    static selectgens[] genders;

    static void BuildLogin()
    {
        var loading = Obj("loading", null, false);
        loading.AddComponent<animload>().timedis = 1;
        var nosend = Obj("nosend", null, false);
        var nos = Obj("error: not sent", null, false);
        var nonet = Obj("error: no internet", null, false);
        var entercod = Obj("code panel", null, false);
        var gender = Obj("gender panel", null, false);
        form = Add<login>("login form");
        form.name = Add<Text>("name");
        form.city = Add<Text>("city");
        form.number_ = Add<InputField>("phone");
        form.fieldempty = Add<Animation>("field empty");
        (form.loading, form.nosend, form.nos, form.nonet, form.entercod) = (loading, nosend, nos, nonet, entercod);
        codeForm = entercod.AddComponent<login_cod>();
        codeForm.cod = Add<InputField>("code", entercod);
        (codeForm.loading, codeForm.select_gens, codeForm.nosend, codeForm.nonet, codeForm.nos) = (loading, gender, nosend, nonet, nos);
        var timer = Add<timer_del>("countdown", entercod);
        timer.time_int = Add<Text>("minutes", entercod);
        timer.time_sec = Add<Text>("seconds", entercod);
        timer.panel_ = new[] { Obj("code expired", null, false), entercod };
        var girl = Add<selectgens>("girl", gender);
        var boy = Add<selectgens>("boy", gender);
        genders = new[] { girl, boy };
        foreach (var (s, other, g) in new[] { (girl, boy, "g"), (boy, girl, "b") })
        {
            s.gameObject.AddComponent<Image>();
            s.gens = g;
            s.lev = "menu";
            s.selected = other.gameObject.AddComponent<Image>();
        }
    }

    static void BuildMenu()
    {
        var r = Add<registeruser>("profile");
        r.name = Add<Text>("name");
        r.city = Add<Text>("city");
        r.coin = Add<Text>("coins");
        r.gens = new[] { Obj("girl picture", null, false), Obj("boy picture", null, false) };
        r.cup = new[] { Obj("cup", null, false), Obj("no cup", null, false) };
        var locks = Add<Lock_level>("levels");
        locks.btnpay = Obj("pay button", null, false);
        locks.btun_b = Enumerable.Range(2, 3).Select(i => Obj("level " + i, null, false)).ToArray();
        locks.btun_gh = Enumerable.Range(2, 3).Select(i => Obj("level " + i + " locked", null, false)).ToArray();
        Add<chekret>("store check").mahsool = "bobidowoom";
    }

    static void Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.WriteLine("usage: Example NAME CITY PHONE [g|b]   (the SMS code comes from standard input)");
            return;
        }
        Engine.Scenes.AddRange(new[] { "splash", "login", "menu" });
        SceneManager.sceneLoaded += (scene, mode) => Build(scene);
        SceneManager.LoadScene("splash");
        Engine.Frame();
        Play(5);
        if (Engine.ActiveScene == "login")
        {
            Console.WriteLine("> login, the fields empty");
            form.loginuser();
            Play(1);
            form.name.text = args[0];
            form.city.text = args[1];
            form.number_.text = args[2];
            Console.WriteLine("> login as " + string.Join(" ", args.Take(3)));
            form.loginuser();
            Play(1);
            if (!codeForm.gameObject.activeInHierarchy)
            {
                Console.WriteLine("(the code panel did not open: the player is left at the login form)");
                return;
            }
            Console.Write("SMS code: ");
            codeForm.cod.text = Console.ReadLine()?.Trim() ?? "";
            Console.WriteLine("> enter the code");
            codeForm.logincod();
            Play(1);
            if (!codeForm.select_gens.activeInHierarchy)
            {
                Console.WriteLine("(the gender panel did not open: the player is left at the code panel; run again for a new attempt)");
                return;
            }
            var chosen = genders[args.Length > 3 && args[3] == "g" ? 0 : 1];
            Console.WriteLine("> choose " + chosen.name + ", then enter");
            chosen.selectgensiat();
            chosen.login();
            Play(1);
        }
        Play(3);
    }
}
