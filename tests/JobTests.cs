// One test a job of ../shared/JOBS.md, through the build list as the start (host/) fills it, then
// the rules the jobs rest on. The engine's state is static, so all tests sit in this one class and
// run one at a time.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test opens its own scene, but PlayerPrefs, ADManager and the static fields of the scripts
/// keep their values from test to test. Each test therefore sets the keys it reads before it opens
/// a scene.
/// </summary>
public class JobTests
{
    static JobTests()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Game.Build();
    }

    /// <summary>
    /// Application.loadedLevel is set by Engine.Open, so this is the name of the scene last opened,
    /// whether directly or by a frame's scene switch.
    /// </summary>
    static string Scene => Engine.BuildList[Application.loadedLevel].name;

    /// <summary>
    /// First throws when no object has the name, so a missing object fails the test. With duplicate
    /// names, the object created earliest wins.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    /// <summary>
    /// GetComponent gives null for an object without a T, so this returns the T on the earliest
    /// created object that has one.
    /// </summary>
    static T Script<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).First(s => s != null);

    /// <summary>
    /// Engine.Open only fills the scene. The frame after it runs Start and Update, so the scripts
    /// are ready before a click reaches them.
    /// </summary>
    static void Open(int level)
    {
        Engine.Open(level);
        Engine.Frame();
    }

    /// <summary>
    /// The method name is the assertion message, so a failing click says which button no script
    /// has.
    /// </summary>
    static void Click(string button) => Assert.True(Game.Click(button), button);

    /// <summary>
    /// Ads is cleared first, so Single proves the click made exactly one ad call. The Frame is
    /// needed because LoadLevel only asks for a scene, and the switch happens at the end of a
    /// frame.
    /// </summary>
    static void AssertBack(string button, string scene)
    {
        ADManager.Instance.Ads.Clear();
        Click(button);
        Engine.Frame();
        Assert.Equal(scene, Scene);
        Assert.Equal("BackPress", ADManager.Instance.Ads.Single());
    }

    [Fact]
    public void SplashLoadsItsSceneAfterFiveSecondsShowingProgress()
    {
        // Engine.Open without a frame, so the timing starts from zero. At 0.02 s a frame, Run(5)
        // is 250 frames.
        Engine.Open(0);
        var splash = Script<Loading1>();
        Engine.Run(5);
        Assert.Null(splash.precentage_lbl.text);
        // Three more frames: the label now shows one 0.1 step of the load over 0.9, which is 11 %.
        // The next eight frames carry the load through 0.9 to done.
        Engine.Run(0.06f);
        Assert.Equal("11 %", splash.precentage_lbl.text);
        Assert.Equal(0.1f / 0.9f, splash.loadingImg.fillAmount, 3);
        Engine.Run(0.16f);
        Assert.Equal("100 %", splash.precentage_lbl.text);
        Assert.Equal(1, splash.loadingImg.fillAmount);
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void LoadingBarFollowsTheLoadOfMain()
    {
        // Open's own frame plus Run(5.02), which is 251 frames, gives one load step here as well:
        // 0.1 / 0.9 ≈ 0.111.
        Open(1);
        var bar = Script<Loading>().sliderBar;
        Assert.True(bar.gameObject.activeSelf);
        Engine.Run(5.02f);
        Assert.Equal(0.1f / 0.9f, bar.value, 3);
        Engine.Run(0.2f);
        Assert.Equal("Main", Scene);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void IntroTypesOneLetterATenthOfASecond(bool playSound)
    {
        // No frame runs yet, so playSound and the pitch range are set before Start runs in the
        // Frame below.
        Engine.Open(1);
        var intro = Script<AutoTypeText>();
        intro.playSound = playSound;
        intro.minPitch = 0.5f;
        intro.maxPitch = 1.5f;
        var text = intro.GetComponent<Text>();
        Engine.Frame();
        Engine.Run(intro.startDelay);
        Assert.Equal("H", text.text);
        // 0.5 s is 25 frames, so five more letters at 0.1 s each make the six characters of "Hello
        // ".
        Engine.Run(0.5f);
        Assert.Equal("Hello ", text.text);
        // 200 frames is more than the 3.7 s that the 37-character line needs.
        Engine.Run(4);
        Assert.Equal("Hello Soldier Go And Kill All Zombies", text.text);
        var played = intro.lettersound.played;
        // With sound on, there is one recorded play per typed letter.
        Assert.Equal(playSound ? text.text.Length : 0, played.Count);
        Assert.All(played, sound => Assert.InRange(sound.pitch, 0.5f, 1.5f));
    }

    [Fact]
    public void MainMenuButtons()
    {
        // These banners are shown before the menu opens, so the test can see the menu leave only
        // the two small ones. Banners is a set, so Order gives a fixed order to compare.
        ADManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomRight();
        Open(2);
        Assert.Equal(new[] { "SmallTopLeft", "SmallTopRight" }, ADManager.Instance.Banners.Order());
        var main = Script<MainScript>();
        var sound = main.audioSource.GetComponent<AudioSource>();
        Click("Play");
        Engine.Frame();
        Assert.Equal("SceneSelection", Scene);
        Assert.Equal(main.click, sound.played.Single().clip);

        Open(2);
        Click("Store");
        Engine.Frame();
        Assert.Equal("GunSelection", Scene);

        Open(2);
        // Console.Out is swapped for a moment to count the "Open URL: http" lines that
        // Application.OpenURL prints. The number of pieces from Split, minus one, is the number of
        // matches.
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Click("rateus");
        Click("MoreByUs");
        Click("privacypolicy");
        Console.SetOut(console);
        Assert.Equal(3, printed.ToString().Split("Open URL: http").Length - 1);
        Click("Exit");
        Assert.True(Find("ExitPanel").activeSelf);
        Assert.False(Find("MainPanel").activeSelf);
        Assert.Equal("ShowLevelPauseCompleteQuitAds", ADManager.Instance.Ads.Last());
        Click("No");
        Assert.False(Find("ExitPanel").activeSelf);
        Assert.True(Find("MainPanel").activeSelf);
        Click("Yes");
        Assert.True(Engine.Quitting);
        // Quitting is static and would otherwise stay set for the tests that come after.
        Engine.Quitting = false;
    }

    [Fact]
    public void ChaptersOpenTheirLevelScreens()
    {
        foreach (var (button, chapter) in new[] { ("SceneOne", 1), ("SceneTwo", 2), ("SceneThree", 3) })
        {
            Open(3);
            Click(button);
            Engine.Frame();
            // sceneCounter is static, so the chapter it holds outlives the scene switch.
            Assert.Equal(chapter, SceneSelection.sceneCounter);
            Assert.Equal("LevelSelection" + chapter, Scene);
        }
        Open(3);
        AssertBack("Back", "Main");
    }

    [Theory]
    [InlineData(4, typeof(levelSelection1), 1)]
    [InlineData(5, typeof(levelSelection2), 16)]
    [InlineData(6, typeof(levelSelection3), 31)]
    public void LevelScreenUnlocksAndStartsALevel(int scene, Type screen, int first)
    {
        // The keys of the screen's first and last lock are saved as completed.
        for (int level = first; level < first + 14; level++)
            PlayerPrefs.SetInt("lv" + level, level == first || level == first + 13 ? 1 : 0);
        // Opened after the keys are set, so the locks reflect them. With first = 1, lv1 and lv14
        // are completed, so lock level2 and lock level15 are hidden and level3 to level14 show.
        Open(scene);
        for (int level = first + 1; level <= first + 14; level++)
            Assert.Equal(level != first + 1 && level != first + 14, Find("level" + level).activeSelf);

        Click("lv" + (first + 2));
        // LevelNo is read by reflection because the three screens are different types.
        Assert.Equal(first + 2, screen.GetField("LevelNo").GetValue(null));
        Assert.True(Find("instructionpanel").activeSelf);
        Assert.False(Find("LevelSelectionPanel1").activeSelf);
        Click("BackLevel");
        Assert.False(Find("instructionpanel").activeSelf);
        Assert.True(Find("LevelSelectionPanel1").activeSelf);
        Click("Ok");
        Assert.True(Find("LoadingPanel").activeSelf);
        Assert.Equal(new[] { "LargeBottomLeft", "LargeBottomRight" }, ADManager.Instance.Banners.Order());
        // 45 frames still leave the level screen loaded. The next 0.2 s reaches GamePlay.
        Engine.Run(0.9f);
        Assert.Equal(Engine.BuildList[scene].name, Scene);
        Engine.Run(0.2f);
        Assert.Equal("GamePlay", Scene);

        Open(scene);
        AssertBack("Back", "SceneSelection");
    }

    [Fact]
    public void ShopPagesThroughSixPanelsClampedAtBothEnds()
    {
        // Each check below asserts that exactly one panel is active.
        Open(7);
        string[] panels = { "M1911Panel", "ShootGunPanel", "M4GunPanel", "SniperPanel", "Ak47Panel", "M5Panel", "GrenadePanel" };
        void Shows(int page, params string[] buttons)
        {
            foreach (var button in buttons)
                Click(button);
            Engine.Frame();
            Assert.Equal(new[] { panels[page] }, panels.Where(panel => Find(panel).activeSelf));
        }
        Shows(0, "PreviousPanel");
        Shows(1, "nextPanel");
        // Five clicks from page 1 stop at index 5, not 6.
        Shows(5, "nextPanel", "nextPanel", "nextPanel", "nextPanel", "nextPanel");
        Shows(4, "PreviousPanel");
        Shows(0, "PreviousPanel", "PreviousPanel", "PreviousPanel", "PreviousPanel", "PreviousPanel");

        // Only a frame runs, with no reopening, so the label is refreshed from Money while the
        // scene stays loaded.
        PlayerPrefs.SetInt("Money", 1234);
        Engine.Frame();
        Assert.Equal("1234", Find("totalCash").GetComponent<Text>().text);
        AssertBack("BackButton", "Main");
    }

    [Theory]
    [InlineData("ShootGunPurchaseButton", 2500, "ShootGunPanel", "shotLow", "OKShotLow", "shotPurchase", "OkShoot", "shootGun", 1, "shootGun")]
    [InlineData("M4PurchaseButton", 1500, "M4GunPanel", "m4Low", "OKM4Low", "m4Purchase", "OkM4", "m4Gun", 3, "m4GunPrefs")]
    [InlineData("GrenadePurchaseButton", 2000, "GrenadePanel", "grenadelow", null, "grenadePurchase", "OkGrenades", "grenade", 4, "grenadePrfs")]
    [InlineData("SniperPurchaseButton", 5000, "SniperPanel", "sniperLow", "OKSniperLow", "sniperPurchase", "OKSniper", "sniper", 5, "sniperPrefs")]
    [InlineData("AK47PurchaseButton", 3500, "Ak47Panel", "ak47Low", "OKAk47Low", "ak47Purchase", "OKAK", "ak47", 6, "ak47Gun")]
    [InlineData("M5PurchaseButton", 2000, "M5Panel", "m5Low", "OKM5Low", "m5Purchase", "OKM5", "m5Gun", 7, "m5GunPrefs")]
    public void ShopSellsEachWeaponAtItsPrice(string buy, int price, string panel, string low, string lowOk, string bought, string boughtOk, string codeKey, int code, string ownedKey)
    {
        PlayerPrefs.SetInt(ownedKey, 0);
        // One short of the price, the low-cash panel shows and nothing is recorded as owned. The
        // grenade has no OK button on that panel, so that step is skipped for it.
        PlayerPrefs.SetInt("Money", price - 1);
        Open(7);
        Click(buy);
        Assert.True(Find(low).activeSelf);
        Assert.False(Find(panel).activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt(ownedKey));
        if (lowOk != null)
        {
            Click(lowOk);
            Assert.False(Find(low).activeSelf);
            Assert.True(Find(panel).activeSelf);
        }

        // Paying the exact price leaves 0, stores the weapon's code under codeKey and marks
        // ownedKey with 1.
        PlayerPrefs.SetInt("Money", price);
        Open(7);
        var shop = Script<GunSelection>();
        Click(buy);
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        Assert.Equal(code, PlayerPrefs.GetInt(codeKey));
        Assert.Equal(1, PlayerPrefs.GetInt(ownedKey));
        Assert.True(Find(bought).activeSelf);
        Click(boughtOk);
        Assert.False(Find(bought).activeSelf);

        // NotSame shows that OkButton reloads the shop with a new script, which then shows the
        // cash left.
        Click("OkButton");
        Engine.Frame();
        Assert.Equal("GunSelection", Scene);
        Assert.NotSame(shop, Script<GunSelection>());
        Assert.Equal("0", Find("totalCash").GetComponent<Text>().text);
    }

    [Fact]
    public void ShopShowsOwnedWeaponsUnlocked()
    {
        // An owned weapon shows its unlock button and hides its lock and buy buttons.
        void AssertOwned(string weapon, bool owned)
        {
            Assert.Equal(owned, Find(weapon + "UnlockButton").activeSelf);
            Assert.Equal(!owned, Find(weapon + "lockButton").activeSelf);
            Assert.Equal(!owned, Find(weapon + "BuyButton").activeSelf);
        }
        PlayerPrefs.SetInt("ak47Gun", 1);
        PlayerPrefs.SetInt("sniperPrefs", 0);
        Open(7);
        AssertOwned("AK47", true);
        AssertOwned("Sniper", false);
        PlayerPrefs.SetInt("ak47Gun", 0);
        PlayerPrefs.SetInt("sniperPrefs", 1);
        // The buttons follow the changed keys after one frame, without reopening the shop.
        Engine.Frame();
        AssertOwned("AK47", false);
        AssertOwned("Sniper", true);
    }

    [Fact]
    public void PurchasesLastFromOneRunOfTheGameToTheNext()
    {
        // Both runs share this fresh folder, so the second one reads the PlayerPrefs.txt that the
        // first one saved.
        var folder = Directory.CreateTempSubdirectory().FullName;
        string Play(string lines)
        {
            // The game runs as its own process. Closing standard input ends Main's loop at end of
            // input, and Main then saves PlayerPrefs.
            var start = new ProcessStartInfo("dotnet", typeof(Game).Assembly.Location) { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
            using var game = Process.Start(start);
            game.StandardInput.Write(lines);
            game.StandardInput.Close();
            var printed = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            // Main prints Describe after each line it reads, so the last line that starts with "["
            // is the final state.
            return printed.Split('\n').Last(line => line.StartsWith("["));
        }
        // Two waits of 6 s pass the splash and the loading screen, so Store is clicked in Main.
        Assert.DoesNotContain("M4BuyButton", Play("wait 6\nwait 6\nStore\nM4PurchaseButton\n"));
        // The saved file holds the money left after the M4's price of 1500.
        Assert.Contains("Money=999998499", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")));
        var shop = Play("wait 6\nwait 6\nStore\n");
        Assert.StartsWith("[GunSelection]", shop);
        Assert.Contains("M4UnlockButton", shop);
        Assert.DoesNotContain("M4BuyButton", shop);
    }
}
