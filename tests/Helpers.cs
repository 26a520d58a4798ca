/*
 * Base for the engine tests: one GameServer is started for the whole run on a free loopback port
 * and published through the WWW_SERVER variable. Before each test the constructor clears Engine,
 * PlayerPrefs, login's static numrnd and the server's tables, reseeds Random and makes the network
 * reachable again. Parallelization is off for the assembly, so tests do not run side by side on
 * these process-wide statics. Obj and Add build objects, Hit builds a tagged 2D collider for
 * trigger messages, and Run advances the frame clock.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts afresh: no objects, no prefs, the clock at zero, internet reachable.</summary>
public abstract class EngineTest : IDisposable
{
    protected static string serverAddress;
    protected static readonly GameServer server = StartServer();

    static GameServer StartServer()
    {
        // Listening on port 0 makes the OS choose a free port, which is read and then released for
        // GameServer.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var s = new GameServer();
        s.Start(port);
        serverAddress = "http://127.0.0.1:" + port;
        Environment.SetEnvironmentVariable("WWW_SERVER", serverAddress);
        return s;
    }

    protected EngineTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.LastURL = null;
        // A fresh start of the app: login draws a new code.
        typeof(login).GetField("numrnd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
        // A fixed seed makes the numbers Random draws the same on each run.
        UnityEngine.Random.source = new System.Random(7);
        lock (server.users) { server.users.Clear(); server.codes.Clear(); }
        (server.amountnew, server.description) = ("0", "");
    }

    public void Dispose() => Engine.Reset();

    protected static GameObject Obj(string name = "obj", bool active = true, GameObject parent = null)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    protected static T Add<T>(string name = null, bool active = true, GameObject parent = null) where T : Component =>
        Obj(name ?? typeof(T).Name, active, parent).AddComponent<T>();

    protected static AudioSource Sound() => Add<AudioSource>();

    protected static Collider2D Hit(string tag)
    {
        var g = Obj(tag);
        g.tag = tag;
        return g.AddComponent<BoxCollider2D>();
    }

    protected static void Run(float seconds) => Engine.Run(seconds);
}
