/*
 * Plays the game through the example's scene builder, with xUnit making a new instance per test.
 * The constructor resets static state and opens the workshop on a fresh preferences file, and
 * Dispose deletes that file. Tests press buttons, advance game time with Engine.Run, then read
 * objects by name and the saved preferences. Parallel runs are off because the engine,
 * preferences, console and Play Games instance are all static.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the scenes as the example builds them, from its own fresh preferences file.
/// </summary>
public class GameTests : IDisposable
{
    const string AlreadyPurchased = "You have already purchased this type of component";
    const string NotEnoughMoney = "You do not have enough money to buy this component";
    static readonly string[] Stars = { "OneStar", "TwoStar", "ThreeStar", "FourStar", "FiveStar" };
    static readonly string[] Fittings = { "MotherBoard", "CPU", "VideoCard", "RAM", "Data", "Cooler", "PowerBlock" };
    /// <summary>
    /// The name is a new GUID for each instance, so the file does not exist at first and the
    /// workshop starts from empty preferences.
    /// </summary>
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

    public GameTests()
    {
        ToastManagerV1.Go = false;
        // The platform instance is static and keeps reports across tests, so each test starts with
        // none.
        PlayGamesPlatform.Instance.Achievements.Clear();
        Open("Start");
    }

    public void Dispose() => File.Delete(prefs);

    void Open(string scene)
    {
        // Engine.Start reopens preferences from the file and drops unsaved values; the single
        // frame then runs every script's Start.
        Engine.Start(prefs, Scenes.Build, scene);
        Engine.Frame();
    }

    /// <summary>Saves these values over the defaults that the workshop saved, then opens the scene.</summary>
    void Seed(string scene, params (string key, object value)[] values)
    {
        foreach (var (key, value) in values)
        {
            // Ints are stored as ints so GetInt finds them; any other value must be a string or
            // the cast throws.
            if (value is int number)
                PlayerPrefs.SetInt(key, number);
            else
                PlayerPrefs.SetString(key, (string)value);
        }
        // Saving is needed because Open rereads the file and loses whatever was only in memory.
        PlayerPrefs.Save();
        Open(scene);
    }

    static void Press(params string[] buttons)
    {
        foreach (var button in buttons)
        {
            // The button name is the failure message. Half a second is 25 frames, longer than the
            // 0.38 s the market button takes to load its scene below.
            Assert.True(Scenes.Press(button), button);
            Engine.Run(0.5f);
        }
    }

    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    /// <summary>
    /// Clearing the toast text lets a test tell a fresh message from one left by an earlier press.
    /// </summary>
    static void Text(string name, string text) => GameObject.Find(name).GetComponent<Text>().text = text;
    static string SpriteOf(string name) => GameObject.Find(name).GetComponent<Image>().sprite?.name;
    static float ToastY => GameObject.Find("Toast").transform.localPosition.y;

    static string Output(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void WorkshopSavesDefaultsAndShowsBoughtParts()
    {
        // Empty preferences show 2000; reopening through Market proves that Money and CPU reached
        // the file.
        Assert.Equal("You have 2000$", Text("MoneyField"));
        Open("Market");
        Assert.Equal(2000, PlayerPrefs.GetInt("Money"));
        Assert.True(PlayerPrefs.HasKey("CPU"));

        Seed("Start", ("CPU", "High"), ("VideoCard", "Middle"), ("Case", "Middle"));
        Assert.Equal("CPUHigh", SpriteOf("CPUObject"));
        Assert.Equal("VideoCardMiddle", SpriteOf("VideoCardObject"));
        // An unbought part shows ZeroTexture, and the case is drawn as separate up and down
        // sprites.
        Assert.Equal("ZeroTexture", SpriteOf("RAMObject"));
        Assert.Equal("CaseMiddleUp", SpriteOf("Case_Up"));
        Assert.Equal("CaseMiddleDown", SpriteOf("Case_Down"));
    }

    [Fact]
    public void EveryButtonLoadsItsSceneAfterTheReactionTime()
    {
        Assert.True(Scenes.Press("PressButtonMarket"));
        // 0.36 s is 18 frames, still before the load; the 19th frame, at 0.38 s, ends with Market
        // built.
        Engine.Run(0.36f);
        Assert.Equal("Start", Engine.Scene);
        Engine.Run(0.02f);
        Assert.Equal("Market", Engine.Scene);

        foreach (var scene in new[] { "CPU", "VideoCard", "MotherBoard", "RAM", "Data", "Cooler", "Case", "PowerBlock" })
        {
            Press("Press" + scene + "Scene");
            Assert.Equal(scene, Engine.Scene);
            Press("PressMarketScene");
            Assert.Equal("Market", Engine.Scene);
        }
        Press("PressStartScene");
        Assert.Equal("Start", Engine.Scene);
    }

    [Fact]
    public void ShopChargesSavesAndRefusesAnOwnedPart()
    {
        Press("PressButtonMarket", "PressCPUScene", "CPU_High");
        // Reopening reads the values back from the file: High cost 300 of the 2000 and added 300
        // to SellMoney.
        Open("CPU");
        Assert.Equal(1700, PlayerPrefs.GetInt("Money"));
        Assert.Equal(300, PlayerPrefs.GetInt("SellMoney"));
        Assert.Equal("High", PlayerPrefs.GetString("CPU"));
        Assert.Equal(1, PlayerPrefs.GetInt("RichHeisen"));

        Press("CPU_Middle");
        Assert.Equal(AlreadyPurchased, Text("ToastText"));
        Assert.Equal(1700, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void Shop_PriceMetExactlyOrMissedByOneAndUncountedTiers()
    {
        Seed("CPU", ("Money", 300));
        Press("CPU_High");
        // Money equal to the price still buys: 300 - 300 = 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));

        Seed("VideoCard", ("Money", 499));
        // 499 is one short of the High card's price, so the buy is refused and nothing is charged.
        Press("VideoCard_High");
        Assert.Equal(NotEnoughMoney, Text("ToastText"));
        Assert.Equal(499, PlayerPrefs.GetInt("Money"));

        Press("VideoCard_Middle");
        Assert.Equal(249, PlayerPrefs.GetInt("Money"));
        // The Middle card costs 250 (499 - 249), and RichHeisen stays at the 1 left by the CPU
        // High buy.
        Assert.Equal(1, PlayerPrefs.GetInt("RichHeisen"));
    }

    [Fact]
    public void Shop_SecondBuyInOneVisitIsRefused()
    {
        Open("CPU");
        Press("CPU_High", "CPU_High");
        Assert.Equal(AlreadyPurchased, Text("ToastText"));
        Assert.Equal(1700, PlayerPrefs.GetInt("Money"));
        Assert.Equal(300, PlayerPrefs.GetInt("SellMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("RichHeisen"));
    }

    [Fact]
    public void FittedPartsMoveIntoTheCase()
    {
        Seed("Start", ("Case", "Middle"), ("MotherBoard", "High"), ("CPU", "High"), ("VideoCard", "Low"));
        Press("ClickMotherBoard", "ClickCPU", "ClickVideoCard");
        Assert.Equal("MotherBoardHigh", SpriteOf("NewMotherBoardObject"));
        Assert.Equal("CPUHigh", SpriteOf("NewCPUObject"));
        // Fitted parts show in the case's New objects, the video card from the side. The loose CPU
        // object is gone, so its button is gone too.
        Assert.Equal("VideoCardLowSide", SpriteOf("NewVideoCardObject"));
        Assert.Null(GameObject.Find("CPUObject"));
        Assert.False(Scenes.Press("ClickCPU"));
        Assert.Equal("ZeroTexture", SpriteOf("NewRAMObject"));
        Press("ClickPowerBlock");
        Assert.NotNull(GameObject.Find("PowerBlockObject"));
    }

    [Fact]
    public void Fitting_EachRefusalToastsItsMessage()
    {
        Press("ClickCPU");
        Assert.Equal("First, buy casing", Text("ToastText"));

        Seed("Start", ("Case", "Middle"), ("MotherBoard", "High"), ("CPU", "High"), ("Cooler", "High"));
        foreach (var part in new[] { "CPU", "VideoCard", "RAM", "Data", "Cooler", "PowerBlock" })
        {
            Text("ToastText", "");
            Press("Click" + part);
            // With a case but no fitted motherboard, every other part is refused with the same
            // message.
            Assert.Equal("First, buy and install a motherboard", Text("ToastText"));
        }
        Press("ClickMotherBoard", "ClickCooler");
        Assert.Equal("First, install a CPU", Text("ToastText"));
        Assert.NotNull(GameObject.Find("CoolerObject"));
        Press("ClickCPU", "ClickCooler");
        // The cooler is refused until a CPU is fitted, and is then fitted like the rest.
        Assert.Null(GameObject.Find("CoolerObject"));
    }

    [Fact]
    public void SeventhPartSellsTheComputerThreeSecondsLater()
    {
        Seed("Start", ("Money", 100), ("SellMoney", 1000), ("Case", "Middle"), ("MotherBoard", "High"), ("CPU", "Middle"),
            ("VideoCard", "High"), ("RAM", "Middle"), ("Data", "High"), ("Cooler", "High"), ("PowerBlock", "300Watt"));
        foreach (var part in Fittings)
            Assert.True(Scenes.Press("Click" + part));
        Engine.Frame();
        Assert.Equal("Cap", SpriteOf("Case_Cap"));
        Engine.Run(2.9f);
        Assert.Equal("You have 100$", Text("MoneyField"));
        // 2.92 s after the clicks the money is unchanged; by 3.12 s it has risen by 1050 for a
        // SellMoney of 1000.
        Engine.Run(0.2f);
        Assert.Equal("You have 1150$", Text("MoneyField"));
        Assert.True(PlayGamesPlatform.Instance.Achievements.ContainsKey("ACHIEVEMENT_ID_PLACEHOLDER_2"));

        Open("Start");
        // The sale saved the money, cleared SellMoney and emptied the part keys.
        Assert.Equal(1150, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("SellMoney"));
        Assert.Equal("", PlayerPrefs.GetString("CPU"));
        Assert.Equal("", PlayerPrefs.GetString("PowerBlock"));
    }

    [Fact]
    public void AchievementsReportedAndShown()
    {
        var achievements = PlayGamesPlatform.Instance.Achievements;
        // Opening the workshop reports just the first achievement, and a second of play adds no
        // third.
        Assert.Equal(new[] { "ACHIEVEMENT_ID_PLACEHOLDER_1" }, achievements.Keys);
        Engine.Run(1);
        Assert.DoesNotContain("ACHIEVEMENT_ID_PLACEHOLDER_3", achievements.Keys);

        Seed("Start", ("RichHeisen", 7));
        // A RichHeisen of 7 in the file reports the third achievement as the workshop opens.
        Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER_3", achievements.Keys);
        var shown = Output(() => Press("PressButtonAchievments"));
        Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER_1: 100%", shown);
        Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER_3: 100%", shown);
    }

    [Fact]
    public void RateMenuLightsStarsAndRates()
    {
        Assert.False(Scenes.Press("ClickOneStar"));
        Press("PressButtonRateUs");
        for (int lit = 1; lit <= Stars.Length; lit++)
        {
            Press("Click" + Stars[lit - 1]);
            // Clicking star n lights the first n stars with GoodStar and leaves the rest BadStar.
            Assert.Equal(lit, Stars.Count(star => SpriteOf(star) == "GoodStar"));
            Assert.Equal(Stars.Length - lit, Stars.Count(star => SpriteOf(star) == "BadStar"));
        }
        Press("PressButtonNoThanks");
        Assert.Null(GameObject.Find("RateMenu"));

        Press("PressButtonRateUs");
        var opened = Output(() => Press("PressButtonRateOnMenu"));
        // Application.OpenURL prints the store link, and rating reports the fourth achievement.
        Assert.Contains("Open URL: market://details?id=", opened);
        Assert.True(PlayGamesPlatform.Instance.Achievements.ContainsKey("ACHIEVEMENT_ID_PLACEHOLDER_4"));
        Assert.Null(GameObject.Find("RateMenu"));
    }

    [Fact]
    public void ToastRisesHoldsAndSlidesBack()
    {
        // The key counts for one frame only; a second later the toast has risen above -280.
        Engine.Press(KeyCode.G);
        Engine.Run(1);
        Assert.True(ToastY > -280);
        Press("PressClose");
        Engine.Run(1);
        Assert.True(ToastY <= -350);

        Press("ClickCPU");
        Engine.Run(0.5f);
        Assert.True(ToastY > -280);
        // A refusal's toast stays up through 3.5 s of play and is back down by 5 s.
        Engine.Run(2.5f);
        Assert.True(ToastY > -280);
        Engine.Run(1.5f);
        Assert.True(ToastY <= -350);
    }
}
