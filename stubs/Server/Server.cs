// Stand-in for the game's server (SMS codes, accounts) and the store (purchase check, offers):
// one plain program on 127.0.0.1 that keeps everything in memory. Tests may host it in their process.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

public class GameServer
{
    public class User
    {
        public string name, city, gens, coin = "0", cup = "0";
    }

    readonly HttpListener listener = new HttpListener();
    public readonly Dictionary<string, string> codes = new Dictionary<string, string>();
    public readonly Dictionary<string, User> users = new Dictionary<string, User>();
    readonly HashSet<string> paid = new HashSet<string>();
    /// <summary>The one offer held for every product; amountnew 0 means no discount.</summary>
    public string amount = "50000", amountnew = "0", codt = "", description = "";

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
        new GameServer().Start(port);
        Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
    }

    public void Start(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        listener.BeginGetContext(Serve, null);
    }

    public void Stop() => listener.Close();

    /// <summary>Records a payment: only a test's own in-process call does this.</summary>
    public void Pay(string product, string number) { lock (paid) paid.Add(product + ";" + number); }

    void Serve(IAsyncResult result)
    {
        HttpListenerContext context;
        try { context = listener.EndGetContext(result); listener.BeginGetContext(Serve, null); }
        catch (Exception) { return; }
        string query = WebUtility.UrlDecode(context.Request.Url.Query.TrimStart('?'));
        string value = query.Substring(query.IndexOf('=') + 1);
        string answer;
        lock (users) answer = Answer(context.Request.Url.AbsolutePath, value.Split(';'));
        byte[] body = Encoding.UTF8.GetBytes(answer);
        context.Response.ContentType = "text/plain; charset=utf-8";
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    string Answer(string path, string[] v)
    {
        switch (path)
        {
            case "/sms/SMS.php":
                codes[v[0]] = v[1];
                Console.WriteLine("SMS to " + v[0] + ": " + v[1]);
                return "0";
            case "/sms/logincod.php":
                return codes.TryGetValue(v[1], out var code) && code == v[0] ? "ha" : "";
            case "/sms/delcod.php":
                codes.Remove(v[0]);
                return "";
            case "/user/userdowoom/chekregdow.php":
                return users.ContainsKey(v[0]) ? "yes;" : "nanertesh;";
            case "/user/userdowoom/insertusdow.php":
                users[v[0]] = new User { name = v[1], city = v[2], gens = v[3] };
                return "register;";
            case "/user/userdowoom/showinfous.php":
                return users.TryGetValue(v[0], out var u) ? "coin" + u.coin + "/cup" + u.cup + "/" : "";
            case "/user/userdowoom/upuserdow.php":
                users[v[0]] = new User { name = v[1], coin = v[2], cup = v[3], city = v[4], gens = v[5] };
                return "";
            case "/boobi/ret.php":
                lock (paid) return paid.Contains(v[0] + ";" + v[1]) ? "retesh;" : "nanertesh";
            case "/user/userdowoom/showtkhfif.php":
                return "amount" + amount + "/amountnew" + amountnew + "/codt" + codt + "/description" + description;
            default:
                return "";
        }
    }
}
