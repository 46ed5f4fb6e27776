using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void LogoGoesOnToTheMenu()
    {
        Load(0);
        Assert.Null(Find("menu"));
        Engine.Run(2.5f);
        Assert.NotNull(Find("menu"));
        Assert.Null(Find("logo"));
    }

    [Fact]
    public void FirstLaunchAsksForANameAndStartsFromZero()
    {
        Load(1, ("qiongguangdan", 70), ("achieve3", 1), ("newguanqia", 1));
        Assert.True(Shown("namePrompt"));
        Assert.False(Shown("start"));
        Assert.Equal(0, Saved("qiongguangdan"));
        Assert.Equal(0, Saved("achieve3"));
        Assert.Equal(0, Saved("newguanqia"));
        Tap("nameOK");
        Assert.True(Shown("namePrompt"));
        Find("nameInput").GetComponent<UILabel>().text = "Bea";
        Tap("nameOK");
        Assert.False(Shown("namePrompt"));
        Assert.Equal("ID:Bea", Text("nameid"));
        Assert.Equal("Bea", PlayerPrefs.GetString("userid"));
    }

    [Fact]
    public void ASecondStartSeesWhatTheFirstSaved()
    {
        string file = Path.GetTempFileName();
        Load(1);
        PlayerPrefs.Open(file);
        Find("nameInput").GetComponent<UILabel>().text = "Cid";
        Tap("nameOK");
        PlayerPrefs.SetInt("qiongguangdan", 120);
        PlayerPrefs.SetInt("newguanqia", 1);
        Engine.Reset();
        PlayerPrefs.Open(file);
        Scenes.Register();
        Engine.Load(1);
        Engine.Run(0.1f);
        Assert.Equal("ID:Cid", Text("nameid"));
        Assert.Equal("120", Text("coins"));
        Assert.True(Shown("adventureAlarm"));
        File.Delete(file);
    }

    [Fact]
    public void CoinLabelCountsOneByOne()
    {
        Menu(("qiongguangdan", 2));
        var seen = new System.Collections.Generic.List<string> { Text("coins") };
        void Watch(int total)
        {
            PlayerPrefs.SetInt("qiongguangdan", total);
            for (int i = 0; i < 50; i++)
            {
                Engine.Frame();
                if (seen.Last() != Text("coins")) seen.Add(Text("coins"));
            }
        }
        Watch(6);
        Watch(3);
        Assert.Equal(new[] { "2", "3", "4", "5", "6", "5", "4", "3" }, seen);
    }

    [Fact]
    public void AdventureOpensTheLevelsAndStartsTheChosenOne()
    {
        Menu(("guanqia", 1));
        Tap("adventure");
        Assert.True(Shown("levels"));
        Assert.True(Shown("go1"));
        Assert.False(Shown("go2"));
        Assert.Equal("You must defeat all boss above", Text("levelText2"));
        Tap("go1");
        Assert.True(Shown("characters"));
        Assert.False(Shown("levels"));
        Assert.True(Shown("character0"));
        Assert.False(Shown("character2"));
        Tap("character0", 0);
        Assert.True(Shown("loading"));
        Engine.Run(0.1f);
        Assert.NotNull(Find("countdown"));
        Assert.True(Find("lv1").activeSelf);
        Assert.Equal(1, playerdata._me.chooseLV);
        Assert.StartsWith("runner0", playerSpawn._me.SelectPlayer.name);
    }

    [Fact]
    public void EndlessWaitsForThreeLevelsAndSpawnsNoItems()
    {
        Menu(("guanqia", 2));
        Tap("endless");
        Tap("go0");
        Assert.Equal("Must complete all levels will open", Text("reminderText"));
        Assert.False(Shown("characters"));
        Assert.False(playerdata._me.isEndless);

        Menu(("guanqia", 3), ("itemzichan", 30));
        Tap("endless");
        Tap("go0");
        Assert.Equal("The endless road without ant items", Text("reminderText"));
        Tap("character0", 0.2f);
        Tap("tipOK", 4.1f);
        enemySpawn._me.isover = true;
        Engine.Run(30);
        Assert.Empty(Engine.Active<Item>());
        Assert.NotEmpty(Engine.Active<coin>());
    }

    [Fact]
    public void BattleSearchesAndLoadsARandomLevelWithTwoNamedRivals()
    {
        Menu();
        Tap("battleMode");
        Tap("battleGo");
        Tap("character0", 0);
        Assert.True(Shown("searching"));
        Engine.Run(2.8f);
        Assert.NotNull(Find("menu"));
        Engine.Run(1.4f);
        Assert.Null(Find("menu"));
        Assert.Equal(-1, playerdata._me.chooseLV);
        Assert.Single(Enumerable.Range(0, 4), i => Find("lv" + i) != null);
        Tap("tipOK", 4.1f);
        AI[] rivals = Engine.Active<AI>().ToArray();
        Assert.Equal(2, rivals.Length);
        string[] names = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "namelist.txt"));
        Assert.All(rivals, r => Assert.Contains(r.AID, names));
        Assert.Equal(3, UICtrl._me.playerlist.Count);
    }

    [Fact]
    public void ShopSellsCharactersAndItemsAsProductsOfIDs()
    {
        Menu(("qiongguangdan", 1000));
        Assert.True(Shown("shopAlarm"));
        Tap("shopButton");
        Tap("shopCharacter2");
        Assert.Equal("Runner 2", Text("itemName"));
        Assert.Equal("600", Text("price"));
        Tap("buy");
        Assert.Equal(400, Saved("qiongguangdan"));
        Assert.Equal(2, Saved("characterzichan"));
        Assert.True(Shown("owned"));
        Tap("itemTab");
        Tap("shopItem3");
        Tap("buy");
        Tap("shopItem5");
        Tap("buy");
        Assert.Equal(15, Saved("itemzichan"));
        Assert.Equal(true, playerdata._me.zichan[5]);
        Assert.Equal(false, playerdata._me.zichan[7]);
        Assert.Equal(0, Saved("qiongguangdan"));
        Tap("shopItem7");
        Tap("buy");
        Assert.Equal("You need more COINS", Text("reminderText"));
        Assert.Equal(0, Saved("qiongguangdan"));
        Assert.False(Shown("shopAlarm"));
        Tap("backFromShop", 1.5f);
        Tap("adventure");
        Tap("go0");
        Assert.True(Shown("character2"));
        Assert.False(Shown("character3"));
    }

    [Fact]
    public void ThirdCharacterBoughtUnlocksAchieve7AndAlarmsFollowTheCoins()
    {
        Menu(("qiongguangdan", 3000));
        Tap("shopButton");
        foreach (int id in new[] { 2, 3 })
        {
            Tap("shopCharacter" + id);
            Tap("buy");
        }
        Assert.Equal(0, Saved("achieve7"));
        Assert.True(Find("shopCharacter5").GetComponent<itemdes>().alarm.activeSelf);
        Tap("shopCharacter5");
        Tap("buy", 0.5f);
        Assert.NotNull(Find("unlockFX(Clone)"));
        Engine.Run(0.5f);
        Assert.Null(Find("unlockFX(Clone)"));
        Assert.Equal(1, Saved("achieve7"));
        Assert.Equal(30, Saved("characterzichan"));
        Assert.False(Find("shopCharacter5").GetComponent<itemdes>().alarm.activeSelf);
        Assert.True(Find("shopCharacter5").GetComponent<itemdes>().isbuy);
    }

    [Fact]
    public void HourlyGiftWaitsAnHourThenGivesAHundredCoins()
    {
        Menu(("time", DateTime.Now + ""));
        Assert.True(Shown("giftWait"));
        Assert.False(Shown("giftReady"));
        Assert.StartsWith("59:", Text("giftWait"));
        Tap("giftWait");
        Assert.StartsWith("Please wait 59:", Text("reminderText"));
        Assert.Equal(0, Saved("qiongguangdan"));

        // The hour runs out while no frame comes, as in the background: the next frame offers the gift.
        Menu(("time", DateTime.Now.AddMinutes(-59).AddSeconds(-58) + ""));
        Assert.True(Shown("giftWait"));
        System.Threading.Thread.Sleep(3200);
        Engine.Frame();
        Assert.True(Shown("giftReady"));

        Menu(("time", DateTime.Now.AddHours(-2) + ""), ("qiongguangdan", 10));
        Tap("giftReady");
        Assert.Equal(110, Saved("qiongguangdan"));
        Assert.Equal("Get 100 coins!!", Text("okText"));
        Assert.True(Shown("giftWait"));
    }

    [Fact]
    public void AchievementsShowUnlockedOrLocked()
    {
        Menu(("achieve3", 1));
        Tap("achievementButton");
        Assert.True(Shown("achievements"));
        Assert.False(Shown("locked3"));
        Assert.True(Shown("locked0"));
    }

    [Fact]
    public void CreditsShowTheChosenDeveloper()
    {
        Menu();
        Tap("creditsButton");
        Assert.Equal("Code and design", Text("developerText"));
        Assert.True(Shown("pictureCM"));
        Tap("developer1");
        Assert.Equal("Art and sound", Text("developerText"));
        Assert.True(Shown("pictureRG"));
        Assert.False(Shown("pictureCM"));
    }

    [Fact]
    public void ResetZeroesCoinsOwnershipAndAchievements()
    {
        Menu(("qiongguangdan", 500), ("characterzichan", 6), ("itemzichan", 35), ("achieve2", 1), ("achieve2Num", 3));
        Tap("reset");
        Assert.Equal(0, Saved("qiongguangdan"));
        Assert.Equal(0, Saved("characterzichan"));
        Assert.Equal(4, Saved("guanqia"));
        Assert.Equal(0, Saved("achieve2"));
        Assert.Equal(0, Saved("achieve2Num"));
        Tap("shopButton");
        Tap("itemTab");
        Assert.All(Scenes.itemIDs, id => Assert.False(Find("shopItem" + id).GetComponent<itemdes>().isbuy));
        Tap("backFromShop", 1.5f);
        Tap("adventure");
        Tap("go0");
        Tap("character0", 0.2f);
        Tap("tipOK", 0.1f);
        Assert.Equal(new[] { 0 }, itemspawn._me.zichan);
    }

    [Fact]
    public void BackReturnsToTheMainAndLevelPanels()
    {
        Menu();
        Tap("shopButton");
        Assert.False(Shown("main"));
        Tap("backFromShop", 1.5f);
        Assert.True(Shown("main"));
        Assert.False(Shown("shop"));
        Tap("adventure");
        Tap("go0");
        Tap("backToLevels");
        Assert.True(Shown("levels"));
        Assert.False(Shown("characters"));
    }

    [Fact]
    public void ShareAddsCoinsAndTheTenthSetsAchieve6()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "lane-runner-tests");
        Menu(("achieve6Num", 8));
        Tap("share");
        Assert.Equal(500, Saved("qiongguangdan"));
        Assert.Equal(0, Saved("achieve6"));
        Tap("share");
        Tap("share");
        Assert.Equal(1500, Saved("qiongguangdan"));
        Assert.Equal(1, Saved("achieve6"));
        Assert.Equal(10, Saved("achieve6Num"));
    }

    [Fact]
    public void WithoutNetworkBattleIsRefused()
    {
        Menu();
        Application.network = NetworkReachability.NotReachable;
        Tap("battleMode");
        Assert.Equal("Could not play without network~！", Text("reminderText"));
        Assert.False(Shown("battle"));
        Application.network = NetworkReachability.ReachableViaLocalAreaNetwork;
        Tap("battleMode");
        Tap("battleGo");
        Application.network = NetworkReachability.NotReachable;
        Tap("character0");
        Assert.False(Shown("searching"));
        Assert.True(Shown("characters"));
    }
}
