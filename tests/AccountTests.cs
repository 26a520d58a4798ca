/*
 * Drives the account and purchase scripts through Engine: each test wires objects into a script's
 * public fields, advances the frame clock with Run, then checks prefs, active panels, the active
 * scene or the shared test server's tables. The builders stack, Login under Code, Filled and Sent,
 * so Sent returns a code panel after a code has reached the server. Deadlines are bracketed by
 * running just short of a limit and then just past it.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Splash, login, code, gender, profile, upload, purchase.</summary>
public class AccountTests : EngineTest
{
    /// <summary>
    /// Every panel starts inactive so an assertion can tell which one the script switched on; Code
    /// hangs the code panel on entercod.
    /// </summary>
    static login Login()
    {
        var l = Add<login>();
        (l.name, l.city, l.number_, l.fieldempty) = (Add<Text>(), Add<Text>(), Add<InputField>(), Add<Animation>());
        (l.loading, l.nosend, l.nos, l.nonet) = (Obj("loading", false), Obj("nosend", false), Obj("nos", false), Obj("nonet", false));
        l.entercod = Obj("entercod", false);
        return l;
    }

    static login_cod Code(login l)
    {
        var c = l.entercod.AddComponent<login_cod>();
        c.cod = Add<InputField>("cod", true, l.entercod);
        (c.loading, c.nosend, c.nos, c.nonet, c.select_gens) = (l.loading, l.nosend, l.nos, l.nonet, Obj("gens", false));
        var t = Add<timer_del>("timer", true, l.entercod);
        (t.time_int, t.time_sec) = (Add<Text>(), Add<Text>());
        // panel_[0] must be the panel that appears on expiry; the expiry test reads it by that
        // index.
        t.panel_ = new[] { Obj("expired", false), l.entercod };
        return c;
    }

    static login Filled(string number)
    {
        var l = Login();
        (l.name.text, l.city.text, l.number_.text) = ("سارا", "تهران", number);
        return l;
    }

    static login_cod Sent(string number)
    {
        var l = Filled(number);
        var c = Code(l);
        Run(0.1f);
        l.loginuser();
        Run(0.1f);
        return c;
    }

    [Fact]
    public void Splash_fades_then_opens_login_or_the_menu_once_logged_in()
    {
        // Without a saved login the splash must end on the login scene, and with ObscuredPrefs
        // login set to keha on menu; nothing is reset between the two passes.
        foreach (var (keha, scene) in new[] { (false, "login"), (true, "menu") })
        {
            if (keha) ObscuredPrefs.SetString("login", "keha");
            var s = Add<splash>();
            (s.splashimag, s.loadmain, s.login) = (s.gameObject.AddComponent<Image>(), "menu", "login");
            // Timed from each splash's own start: opaque by 1.6 s, no scene change by 3.9 s (1.6 +
            // 2.3), a change by 4.1 s.
            Run(1.6f);
            Assert.Equal(1f, s.splashimag.canvasRenderer.GetAlpha(), 2);
            Run(2.3f);
            Assert.NotEqual(scene, Engine.ActiveScene);
            Run(0.2f);
            Assert.Equal(scene, Engine.ActiveScene);
        }
    }

    [Fact]
    public void Login_sends_the_code_saves_the_player_and_forgets_the_code_after_180_s()
    {
        // The number is typed without its leading zero but must be saved and sent as 09121234567.
        var l = Filled("9121234567");
        Run(0.1f);
        l.loginuser();
        Run(0.1f);
        string code = PlayerPrefs.GetInt("numrnd").ToString();
        Assert.Equal(4, code.Length);
        Assert.Equal(code, server.codes["09121234567"]);
        Assert.Equal("09121234567", PlayerPrefs.GetString("number"));
        Assert.Equal("سارا", PlayerPrefs.GetString("name"));
        Assert.Equal("تهران", PlayerPrefs.GetString("city"));
        Assert.True(l.entercod.activeSelf);
        // loginuser ran at 0.1 s, so the code must still be on the server 179.6 s after it and
        // gone at 180.6 s.
        Run(179.5f);
        Assert.True(server.codes.ContainsKey("09121234567"));
        Run(1);
        Assert.False(server.codes.ContainsKey("09121234567"));
    }

    [Fact]
    public void Login_checks_empty_fields_and_the_internet_and_shows_a_server_error()
    {
        var l = Login();
        (l.name.text, l.city.text) = ("a", "b");
        Run(0.1f);
        l.loginuser();
        Assert.True(l.fieldempty.isPlaying);
        Assert.Empty(server.codes);

        Application.internetReachability = NetworkReachability.NotReachable;
        l.number_.text = "0912";
        l.loginuser();
        Assert.True(l.nonet.activeSelf && l.nosend.activeSelf);
        Run(3.1f);
        Assert.False(l.nonet.activeSelf || l.nosend.activeSelf);
        Assert.Empty(server.codes);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // WWW_SERVER is restored before Run, so the failure checked below relies on loginuser
        // reading the address during the call; the finally keeps the shared address for later
        // tests even if the call throws.
        System.Environment.SetEnvironmentVariable("WWW_SERVER", "http://127.0.0.1:1");
        try { l.loginuser(); }
        finally { System.Environment.SetEnvironmentVariable("WWW_SERVER", serverAddress); }
        Run(0.1f);
        Assert.True(l.nos.activeSelf && !l.entercod.activeSelf);
    }

    [Fact]
    public void The_code_that_was_sent_opens_the_gender_panel_while_time_is_left_even_in_the_last_minute()
    {
        var c = Sent("09120000001");
        Run(0.95f);
        c.cod.text = server.codes["09120000001"];
        // The clock now reads 149.15 s (0.2 + 0.95 + 148) and the timer must show 0 minutes 30
        // seconds, with the code still accepted.
        Run(148);
        Assert.Equal("0", c.GetComponentsInChildren<timer_del>()[0].time_int.text);
        Assert.Equal("30", c.GetComponentsInChildren<timer_del>()[0].time_sec.text);
        c.logincod();
        Run(0.02f);
        Assert.True(c.select_gens.activeSelf);
    }

    [Fact]
    public void A_wrong_code_shows_the_error_for_3_s_and_an_expired_code_swaps_the_panels()
    {
        var c = Sent("09120000002");
        // A code the server does not hold must show nos and keep the gender panel closed, and nos
        // must be hidden again within 3.1 s.
        c.cod.text = "1";
        c.logincod();
        Run(0.02f);
        Assert.True(c.nos.activeSelf && !c.select_gens.activeSelf);
        Run(3.1f);
        Assert.False(c.nos.activeSelf);
        c.cod.text = PlayerPrefs.GetInt("numrnd").ToString();
        // With the server's codes cleared, the code saved in numrnd must not open the gender panel
        // on its own.
        server.codes.Clear();
        c.logincod();
        Run(0.02f);
        Assert.False(c.select_gens.activeSelf);
        var expired = c.GetComponentsInChildren<timer_del>()[0].panel_[0];
        // The clock is about 3.34 s here: at 178.34 s the expired panel is still hidden, and by
        // 181.34 s it shows while the code panel is off.
        Run(175);
        Assert.False(expired.activeSelf);
        Run(3);
        Assert.True(expired.activeSelf && !c.gameObject.activeSelf);
        c.cod.text = PlayerPrefs.GetInt("numrnd").ToString();
        c.logincod();
        Assert.False(c.select_gens.activeSelf);
    }

    [Fact]
    public void Choosing_a_gender_marks_its_button_saves_it_and_login_opens_the_menu()
    {
        var girl = Add<selectgens>();
        var boy = Add<selectgens>();
        (girl.gens, girl.lev, girl.selected) = ("g", "menu", boy.gameObject.AddComponent<Image>());
        girl.gameObject.AddComponent<Image>().color = new Color(1, 1, 1, 0.5f);
        girl.selectgensiat();
        Assert.Equal(1f, girl.GetComponent<Image>().color.a);
        Assert.Equal(0.5f, boy.GetComponent<Image>().color.a);
        Assert.Equal("g", PlayerPrefs.GetString("gens"));
        girl.login();
        Run(0.02f);
        Assert.Equal("menu", Engine.ActiveScene);
    }

    static registeruser Profile()
    {
        var r = Add<registeruser>();
        (r.name, r.city, r.coin) = (Add<Text>(), Add<Text>(), Add<Text>());
        r.gens = new[] { Obj("girl", false), Obj("boy", false) };
        r.cup = new[] { Obj("cup", false), Obj("nocup", false) };
        return r;
    }

    [Fact]
    public void Menu_registers_a_new_player_and_fetches_a_known_ones_coins_and_cup()
    {
        PlayerPrefs.SetString("number", "09121111111");
        PlayerPrefs.SetString("name", "سارا");
        PlayerPrefs.SetString("gens", "b");
        // With no checkregister pref, the first Profile must register the player: the server gets
        // gender b, ObscuredPrefs login becomes keha and the coins show 0.
        var r = Profile();
        Run(1.1f);
        Assert.Equal("keha", ObscuredPrefs.GetString("login"));
        Assert.Equal("b", server.users["09121111111"].gens);
        Assert.Equal(("سارا", "0"), (r.name.text, r.coin.text));
        Assert.True(r.gens[1].activeSelf && !r.gens[0].activeSelf);

        Engine.Reset();
        server.users["09121111111"].coin = "12";
        server.users["09121111111"].cup = "1";
        PlayerPrefs.SetInt("checkregister", 0);
        // The second Profile, with checkregister at 0, must fetch the stored player: server coin
        // 12 goes to pil and the coin text, and cup 1 turns on the cup object.
        r = Profile();
        Run(1.1f);
        Assert.Equal(12, ObscuredPrefs.GetInt("pil"));
        Assert.Equal("12", r.coin.text);
        Assert.True(r.cup[0].activeSelf && !r.cup[1].activeSelf);
    }

    [Fact]
    public void Profile_uploads_on_a_new_day_and_by_its_button_which_needs_internet()
    {
        PlayerPrefs.SetString("number", "09122222222");
        PlayerPrefs.SetString("gens", "g");
        ObscuredPrefs.SetInt("pil", 5);
        var u = Add<updateinfo>();
        (u.lev, u.nonet) = ("lev", Add<Animation>());
        // The first run must upload coin 5 from pil and store today's day in day_; a second run on
        // the same day must upload nothing.
        Run(0.1f);
        Assert.Equal("5", server.users["09122222222"].coin);
        Assert.Equal(System.DateTime.Now.Day, PlayerPrefs.GetInt("day_"));
        server.users.Clear();
        Run(0.1f);
        Assert.Empty(server.users);

        Application.internetReachability = NetworkReachability.NotReachable;
        u.updatinfouser();
        Assert.True(u.nonet.isPlaying);
        Run(0.1f);
        Assert.Empty(server.users);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // With the network back and day_ at 0, the button must upload the gender and then load the
        // scene named in lev.
        PlayerPrefs.SetInt("day_", 0);
        u.updatinfouser();
        Run(0.1f);
        Assert.Equal("g", server.users["09122222222"].gens);
        Assert.Equal("lev", Engine.ActiveScene);
    }

    [Fact]
    public void Profile_panel_shows_shaped_name_and_city_coins_and_gender()
    {
        PlayerPrefs.SetString("name", "سارا");
        PlayerPrefs.SetString("city", "تهران");
        PlayerPrefs.SetString("gens", "g");
        ObscuredPrefs.SetInt("pil", 9);
        var p = Add<check_ret_login>();
        (p.name, p.city, p.coin) = (Add<Text>(), Add<Text>(), Add<Text>());
        p.gens = new[] { Obj("girl", false), Obj("boy", false) };
        Run(0.1f);
        Assert.Equal(System.Collections.Fa.faConvert("سارا"), p.name.text);
        Assert.Equal(System.Collections.Fa.faConvert("تهران"), p.city.text);
        Assert.Equal("9", p.coin.text);
        Assert.True(p.gens[0].activeSelf && !p.gens[1].activeSelf);
    }

    static chektakhfif PayScene()
    {
        var t = Add<chektakhfif>();
        (t.mahsool, t.paneltkhfif, t.btnpay) = ("bobidowoom", Obj("panel", false), Obj("pay", false));
        (t.amount, t.amountnew, t.descript, t.codtakhfif) = (Add<Text>(), Add<Text>(), Add<Text>(), Add<Text>());
        t.gtakhfif = new[] { Obj(), Obj(), Obj() };
        t.gtakhfif.ToList().ForEach(g => g.SetActive(false));
        t.sucsess = new[] { Obj("ok", false), Obj("wait", true), Obj("failed", false) };
        return t;
    }

    [Fact]
    public void Purchase_shows_the_offer_opens_the_payment_page_and_unlocks_once_paid()
    {
        PlayerPrefs.SetString("number", "09123333333");
        var gate = Add<Lock_level>();
        (gate.btnpay, gate.btun_b, gate.btun_gh) = (Obj("pay"), new[] { Obj("lev2") }, new[] { Obj("lev2 locked") });
        Add<chekret>().mahsool = "bobidowoom";
        Run(0.1f);
        Assert.True(gate.btnpay.activeSelf && gate.btun_gh[0].activeSelf && !gate.btun_b[0].activeSelf);

        (server.amountnew, server.description) = ("30000", "تخفیف");
        var t = PayScene();
        Run(0.1f);
        Assert.True(t.paneltkhfif.activeSelf && t.btnpay.activeSelf && t.gtakhfif[2].activeSelf);
        Assert.Equal(("50000", "30000"), (t.amount.text, t.amountnew.text));
        Assert.Equal(System.Collections.Fa.faConvert("تخفیف"), t.descript.text);
        t.codtakhfif.text = "off1";
        // The payment page's information query must join product, saved number, typed discount
        // code and device id with semicolons.
        t.paymahsool();
        Assert.Equal("https://www.store-portal.example/request.php?information=bobidowoom;09123333333;off1;" + SystemInfo.deviceUniqueIdentifier, Application.LastURL);
        // OnApplicationFocus(true) imitates coming back from the browser; with no payment on the
        // server the failed panel must show.
        t.gameObject.SendMessage("OnApplicationFocus", true);
        Run(0.1f);
        Assert.True(t.sucsess[2].activeSelf && !t.sucsess[0].activeSelf);

        server.Pay("bobidowoom", "09123333333");
        // Once server.Pay records the purchase, the same return must show ok and hide wait, and
        // the gate must hide its pay button and open level 2.
        t.gameObject.SendMessage("OnApplicationFocus", true);
        Run(0.1f);
        Assert.True(t.sucsess[0].activeSelf && !t.sucsess[1].activeSelf);
        Assert.True(!gate.btnpay.activeSelf && gate.btun_b[0].activeSelf && !gate.btun_gh[0].activeSelf);
        t.copycod();
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, GUIUtility.systemCopyBuffer);
        var send = Add<sendinfopay>();
        (send.txttkhfif, send.namemahsool, send.lev) = (t.codtakhfif, "bobidowoom", "paypro");
        var (url, back) = (Application.LastURL, Add<backpay>());
        send.paybrowser();
        Assert.Equal(url, Application.LastURL);
        back.show = Obj();
        Run(0.02f);
        // backpay.taypepay is static and EngineTest does not reset it, so its value of yes can
        // outlast this test.
        back.backtraknesh();
        Run(0.02f);
        Assert.Equal(("yes", "paypro"), (backpay.taypepay, Engine.ActiveScene));
    }
}
