// The start, doing Unity's part: it builds the splash scene and registers the SlotGame scene with
// their fields wired, then reads lines: a number lets that many seconds pass, a button's name taps it.
// After each line it prints the screen: a line for each active object it shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Only objects made through Show land on the screen list; those built with new GameObject
/// directly, such as the logo, switches, ui and about objects, still run in the engine but never
/// print.
/// </summary>
public static class Program
{
    /// <summary>
    /// Screen walks this list in insertion order, so printed lines follow the order of the Show
    /// calls. Entries from an earlier scene stay here, but Engine.Load deactivated their objects,
    /// so the activeSelf filter in Screen hides them.
    /// </summary>
    static List<(GameObject shown, Func<string> state)> screen = new List<(GameObject, Func<string>)>();
    /// <summary>
    /// Keyed by the exact line typed on the console; assigning the same key again replaces the
    /// earlier action.
    /// </summary>
    public static Dictionary<string, Action> buttons = new Dictionary<string, Action>();
    /// <summary>
    /// Bar's state tells the two sprites apart by reference, printing # for full and - for anything
    /// else.
    /// </summary>
    static Sprite empty = new Sprite(), full = new Sprite();

    /// <summary>
    /// The state callback yields the text printed after the name; with no callback it gives null,
    /// and name + null prints just the name.
    /// </summary>
    static T Show<T>(string name, bool active = true, Func<T, string> state = null) where T : Component, new()
    {
        var shown = new GameObject(name);
        // Set before the component exists, so SetActive wakes nothing here. An inactive object is
        // skipped by Engine.Run and prints nothing until something activates it.
        shown.SetActive(active);
        var component = shown.AddComponent<T>();
        // The lambda captures the component, so each Screen call reads its current fields rather
        // than a snapshot.
        screen.Add((shown, () => state?.Invoke(component)));
        return component;
    }

    /// <summary>
    /// Invariant culture keeps a dot as the separator, so 0.5625 prints "0.56" even under the de-DE
    /// culture a test sets.
    /// </summary>
    static string F(float value) => value.ToString("0.00", CultureInfo.InvariantCulture);

    static LoadingBar Bar(string name)
    {
        // With the first of four images holding the full sprite this prints "splash bar #---".
        var bar = Show<LoadingBar>(name, true, b => " " + string.Concat(b.loadingImages.Select(i => i.sprite == full ? "#" : "-")));
        bar.emptySprite = empty;
        bar.fillSprite = full;
        bar.loadingImages = Enumerable.Range(0, 4).Select(i => bar.gameObject.AddComponent<Image>()).ToList();
        return bar;
    }

    static void Casino(string number, string label, string offer, string rating)
    {
        // A null texture makes both ?. parts empty, printing "icon x".
        var entry = Show<CasinoList>("casino " + number, true, e =>
            $": {e.bottomText.text} | {e.casinoName.text} | {e.ratings.text} | fill {F(e.slider.fillAmount)} | icon {e.iconImage.texture?.width}x{e.iconImage.texture?.height}");
        var host = $"http://casino-{number}.example/";
        entry.casinoGame = new CasinoGames { label = label, offer = offer, rating = rating, favicon = host + $"favicon-{number}.png", link = host + "play" };
        entry.casinoName = entry.gameObject.AddComponent<Text>();
        entry.offer = entry.gameObject.AddComponent<Text>();
        entry.bottomText = entry.gameObject.AddComponent<Text>();
        entry.ratings = entry.gameObject.AddComponent<Text>();
        entry.iconImage = entry.gameObject.AddComponent<RawImage>();
        entry.slider = entry.gameObject.AddComponent<Image>();
        buttons["play " + number] = entry.OnPlayNow;
    }

    public static void Splash()
    {
        new GameObject("logo").AddComponent<Loading>();
        Bar("splash bar");
        var switches = new GameObject("switches");
        switches.AddComponent<MyBehaviour>();
        switches.AddComponent<MyBehaviourMore>();
        switches.AddComponent<MyBehaviourMore2>();
    }

    public static void SlotGame()
    {
        var ui = new GameObject("ui").AddComponent<UIManager>();
        // The view sits on the bar's own object, so both share one active state and one printed
        // line.
        ui.panelLoading = Bar("loading panel").gameObject.AddComponent<LoadingPanelView>();
        ui.panelHome = Show<HomePanelView>("home panel", false);
        buttons["web"] = ui.panelHome.OnPlayWebGame;
        buttons["mobile"] = ui.panelHome.OnPlayMobileGame;
        ui.panelBottom = Show<BottomView>("bottom panel", false);
        // The button is a shown object of its own, so it prints on its own line whenever it is
        // active.
        ui.panelBottom.realSlotGameButton = Show<Text>("real slot button", false).gameObject;
        buttons["real"] = ui.panelBottom.OnPlayRealSlotGameButton;
        buttons["pop"] = ui.panelBottom.OnPlayPopSlotGameButton;
        ui.panelFadeIn = Show<CanvasGroup>("fade", false, f => " alpha " + F(f.alpha));
        var about = new GameObject("about").AddComponent<AboutUS>();
        about.ButtonFacebook = Show<Text>("facebook").gameObject;
        about.ButtonTwitter = Show<Text>("twitter").gameObject;
        about.ButtonPlayOn = Show<Text>("play on").gameObject;
        // Until something sets "_MainTex", GetTextureOffset returns a zero vector and this prints
        // "offset 0.00".
        Show<ButtonShine>("shine", true, s => " offset " + F(s.shineMaterial.GetTextureOffset("_MainTex").x)).shineMaterial = new Material();
        Casino("1", "Casino One", "100 free spins", "4.5");
        Casino("2", "Casino Two", "200% bonus", "");
    }

    public static void Register()
    {
        // Must run before any LoadLevel, because Engine.Load looks the name up here and an
        // unregistered name throws KeyNotFoundException.
        SceneManager.scenes["Splash"] = Splash;
        SceneManager.scenes["SlotGame"] = SlotGame;
    }

    public static string Screen() => string.Join("\n", screen.Where(s => s.shown.activeSelf).Select(s => s.shown.name + s.state()));

    static void Main()
    {
        Register();
        Application.LoadLevel("Splash");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // The number is parsed with the invariant culture, so "0.5" means half a second, which
            // Engine.Run turns into 16 frames of 1/32 s.
            if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Engine.Run(seconds);
            else if (buttons.ContainsKey(line)) buttons[line]();
            else Console.WriteLine("Takes a number of seconds or a button: " + string.Join(", ", buttons.Keys));
            // The screen is printed after every line, including unrecognized ones.
            Console.WriteLine(Screen() + "\n--");
        }
    }
}
