/*
 * Drives the scenes Program builds under xUnit and asserts on Program.Screen, the captured console
 * output and the scripts' static fields. The static constructor runs once: it starts a local HTTP
 * server, points HttpClient's default proxy at it, redirects the console and registers the scenes.
 * The instance constructor runs before each test and resets the per-test answers and the log. A
 * test then loads a scene through Played, moves simulated time forward with Engine.Run and presses
 * buttons through Program.buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// The game as the start joins it. Its requests are answered here with the files of stubs/web,
// or with a test's own answer (null drops the connection before the body: a network error).
public class GameTests
{
    static Dictionary<string, string> answers = new Dictionary<string, string>();
    static StringWriter log = new StringWriter();

    static GameTests()
    {
        // Port 0 lets the OS pick a free port. Stopping the listener releases that port so
        // HttpListener can bind it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        // The wildcard host matches any host name a proxied request carries, such as
        // casino-2.example.
        listener.Prefixes.Add($"http://*:{port}/");
        listener.Start();
        // Requests are served one at a time on a background thread, which does not keep the test
        // process alive.
        new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
        // Capturing the console lets tests assert on OpenURL lines and printed messages.
        Console.SetOut(log);
        Program.Register();
    }

    public GameTests()
    {
        answers.Clear();
        log.GetStringBuilder().Clear();
    }

    static void Answer(HttpListenerContext context)
    {
        // Only the last path segment is matched, so /any/path/slot.php is looked up as "slot.php"
        // whatever the host.
        var name = Path.GetFileName(context.Request.Url.AbsolutePath);
        if (answers.TryGetValue(name, out var answer) && answer == null)
        {
            context.Response.ContentLength64 = 1;
            context.Response.Abort();
            return;
        }
        context.Response.OutputStream.Write(answer != null ? Encoding.UTF8.GetBytes(answer) : File.ReadAllBytes(Served(name)));
        context.Response.Close();
    }

    static string Served(string name) => Path.Combine(AppContext.BaseDirectory, "web", name);

    /// <summary>
    /// Builds the line OpenURL prints for the address stored in that served file.
    /// </summary>
    static string Url(string name) => "OpenURL " + File.ReadAllText(Served(name)) + "\n";

    static string Played(string scene, float seconds)
    {
        Application.LoadLevel(scene);
        Engine.Run(seconds);
        return Program.Screen();
    }

    [Fact]
    public void SplashFillsTheBarRoundThenLoadsTheGame()
    {
        // 0.1 s truncates to 3 frames at 1/32 s each.
        Assert.Equal("splash bar #---", Played("Splash", 0.1f));
        Engine.Run(0.5f);
        Assert.Equal("splash bar -#--", Program.Screen());
        Engine.Run(1.5f);
        Assert.Equal("splash bar #---", Program.Screen());
        Engine.Run(2.8f);
        Assert.StartsWith("splash bar", Program.Screen());
        Engine.Run(0.2f);
        Assert.StartsWith("loading panel", Program.Screen());
    }

    [Fact]
    public void SwitchesReadTheirFilesAndKeepThemOnANetworkError()
    {
        for (int i = 0; i < 2; i++) // the second time every request fails, and the texts stay
        {
            Played("Splash", 0.1f);
            Assert.Equal(File.ReadAllText(Served("Devor.txt")), MyBehaviour.text);
            Assert.Equal(File.ReadAllText(Served("Devorregu.txt")), MyBehaviourMore.text);
            Assert.Equal(File.ReadAllText(Served("Devorsports.txt")), MyBehaviourMore2.text);
            // The chained assignment sets all three keys to null, so every request on the second
            // pass fails.
            answers["Devor.txt"] = answers["Devorregu.txt"] = answers["Devorsports.txt"] = null;
        }
    }

    [Theory]
    [InlineData("success", "home panel", true)]
    [InlineData(null, "bottom panel", false)]
    public void LoadingPanelWaitsThenFadesToTheViewTheSlotAnswerAllows(string slot, string view, bool allowed)
    {
        answers["slot.php"] = slot;
        // 8.9 s truncates to 284 frames.
        Assert.StartsWith("loading panel", Played("Splash", 8.9f));
        Engine.Run(3.5f);
        Assert.StartsWith(view + "\nfacebook", Program.Screen());
        Assert.Equal(allowed, UIManager.instance.canShowRealSlotGameButton);
    }

    [Fact]
    public void HomePanelOpensTheGamesOrFadesToTheGameView()
    {
        Played("Splash", 12.5f);
        // Clearing the log drops output from the loading phase, so only the two button presses are
        // compared.
        log.GetStringBuilder().Clear();
        Program.buttons["web"]();
        Program.buttons["mobile"]();
        Assert.Equal(Url("Devorsports.txt") + Url("Devorregu.txt"), log.ToString());
        MyBehaviour.text = "other";
        Program.buttons["mobile"]();
        Engine.Run(0.25f);
        Assert.StartsWith("home panel\nfade alpha 0.56", Program.Screen());
        Engine.Run(0.5f);
        Assert.StartsWith("bottom panel\nreal slot button\nfade alpha 0.44", Program.Screen());
        Engine.Run(0.5f);
        Assert.StartsWith("bottom panel\nreal slot button\nplay on", Program.Screen());
    }

    [Fact]
    public void GameViewHidesTheRealSlotButtonWhenNotAllowedAndItsButtonsWork()
    {
        answers["slot.php"] = "fail";
        Assert.StartsWith("bottom panel\nfacebook", Played("Splash", 12.5f));
        log.GetStringBuilder().Clear();
        Program.buttons["real"]();
        Program.buttons["pop"]();
        Assert.Equal(Url("Devorregu.txt") + "List\n", log.ToString());
    }

    [Fact]
    public void AboutShowsTheSocialButtonsOnlyWhileTheSwitchIsOn()
    {
        Assert.Contains("\nfacebook\ntwitter\nshine", Played("Splash", 5.1f));
        MyBehaviour.text = "other";
        Engine.Run(0.1f);
        Assert.Contains("\nplay on\nshine", Program.Screen());
        Assert.DoesNotContain("twitter", Program.Screen());
    }

    [Fact]
    public void CasinoEntriesShowTheirOfferRatingAndIconAndOpenTheirLink()
    {
        // Under de-DE a culture-sensitive format would print "0,90", so the asserts below would
        // fail.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // a comma for decimals
        var screen = Played("SlotGame", 0.1f);
        Assert.Contains("casino 1: Casino One | 100 free spins | 4.5 | fill 0.90 | icon 16x16", screen);
        Assert.Contains("casino 2: Casino Two | 200% bonus | 4.9 | fill 0.98 | icon 16x16", screen);
        Program.buttons["play 2"]();
        // EndsWith is used because the log still holds output from loading the scene.
        Assert.EndsWith("OpenURL http://casino-2.example/play\n", log.ToString());
    }

    [Fact]
    public void ShineSweepsTheOffsetThenWaitsTwoSeconds()
    {
        Assert.Contains("shine offset 0.17", Played("SlotGame", 0.25f));
        Engine.Run(0.5f);
        Assert.Contains("shine offset -1.08", Program.Screen());
        Engine.Run(2);
        Assert.Contains("shine offset 0.58", Program.Screen());
    }
}
