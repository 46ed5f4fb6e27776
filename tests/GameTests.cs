using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
    static GameObject Rock => EnemySpawnList._me.lv0[0];

    [Fact]
    public void RunStartsWithTheTipThenCountsDownAndReleasesTheRunner()
    {
        Menu();
        Tap("adventure");
        Tap("go0");
        Tap("character0", 0.2f);
        Assert.True(Find("lv0").activeSelf);
        Engine.Run(2);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("djs3", daojishi._me.daji.spriteName);
        Tap("tipOK", 1.05f);
        Assert.Equal("djs2", daojishi._me.daji.spriteName);
        Engine.Run(2);
        Assert.True(Shown("go"));
        Assert.False(playerSpawn._me.SelectPlayer.activeSelf);
        Assert.Equal("0", Text("score"));
        Engine.Run(1.1f);
        Assert.True(playerSpawn._me.SelectPlayer.activeSelf);
        Assert.Same(playerSpawn._me.SelectPlayer, playerList._me.players[0]);
        Assert.Same(playerSpawn._me.SelectPlayer, UICtrl._me.playerlist[0]);

        // What spawned during the countdown gives a runner that stands still 0.8 s after its release.
        EachSeed(0, () => { Engine.Run(0.7f); return playerSpawn._me.SelectPlayer.activeSelf; });
    }

    [Fact]
    public void RunningScoresAndRaisesObstaclesAndTongue()
    {
        Run(0, true).GetComponent<BoxCollider>().enabled = false;
        float segment = Find("segment0").transform.position.y;
        Engine.Run(1);
        Assert.Matches(@"^[01]\.\d\d$", Text("score"));
        EnemyCtrl[] obstacles = Engine.Active<EnemyCtrl>().ToArray();
        Assert.NotEmpty(obstacles);
        Assert.All(obstacles, o => Assert.Contains(o.name.Replace("(Clone)", ""), EnemySpawnList._me.lv0.Select(p => p.name)));
        float y = obstacles[0].transform.position.y;
        Engine.Frame();
        Assert.True(obstacles[0].transform.position.y > y);
        Assert.NotEqual(segment, Find("segment0").transform.position.y);
    }

    [Fact]
    public void SwipesChangeLaneAndAJumpClearsWhatAGroundedRunnerHits()
    {
        GameObject runner = Run();
        Swipe(-200);
        Engine.Run(0.3f);
        Assert.Equal(-0.5f, runner.transform.position.x, 3);
        Swipe(200);
        Engine.Run(0.3f);
        Assert.Equal(0.5f, runner.transform.position.x, 3);
        float score = Score._me.getScore();
        Meet(Rock, runner);
        Swipe(0);
        Assert.True(runner.GetComponent<playerCtrl>().isJump);
        Engine.Run(0.3f);
        Assert.Equal("1", Text("combo"));
        Assert.True(Score._me.getScore() >= score + 100);
        Engine.Run(0.5f);
        Meet(Rock, runner);
        Engine.Run(0.3f);
        Assert.False(runner.activeSelf);
        Assert.True(Shown("gameOver"));
    }

    [Fact]
    public void CoinsCountInTheRunAndAreBankedAtItsEnd()
    {
        GameObject runner = Run(0, false, ("qiongguangdan", 7));
        Engine.Run(6);
        int got = coinUI._me.getCoin();
        Assert.True(got > 0);
        Assert.Equal(got.ToString(), Text("runCoins"));
        Meet(Rock, runner);
        Engine.Run(0.3f);
        Assert.Equal(7 + got, Saved("qiongguangdan"));
        Assert.Equal(got.ToString(), Text("coinsGot"));
    }

    [Fact]
    public void ItemsArePickedUpAndUsed()
    {
        GameObject runner = Run(0, false, ("itemzichan", 3));
        itemspawn._me.isover = true;
        Assert.Contains(3, itemspawn._me.zichan);
        GameObject axe = Meet(itemspawn._me.itemprefabs, runner);
        Engine.Run(0.3f);
        Assert.Equal("item0", beg._me.icon.spriteName);
        Tap("itemButton", 1.5f);
        Assert.Equal("empty", beg._me.icon.spriteName);
        Assert.Equal(0.95f, Find("bossHp").GetComponent<UISlider>().value, 3);

        beg._me.getItemAndUpdateUI(3);
        float ground = runner.transform.position.y;
        Tap("itemButton", 1);
        Assert.False(runner.GetComponent<BoxCollider>().enabled);
        Assert.False(runner.GetComponent<TouchInputCtrl>().enabled);
        Assert.True(runner.transform.position.y > ground + 1);
        Engine.Run(1.5f);
        Assert.Equal(ground, runner.transform.position.y, 3);
        Assert.True(runner.GetComponent<BoxCollider>().enabled);
        Assert.True(runner.GetComponent<TouchInputCtrl>().enabled);

        beg._me.getItemAndUpdateUI(2);
        Tap("itemButton", 0.5f);
        Assert.Equal(20, shetou._me.speed);
        Engine.Run(2);
        Assert.Equal(4, shetou._me.speed);

        beg._me.getItemAndUpdateUI(5);
        Tap("itemButton", 0.1f);
        Meet(Rock, runner);
        Engine.Run(0.3f);
        Assert.True(runner.activeSelf);
    }

    [Fact]
    public void BossTakesHitsAndAttacksInTurns()
    {
        Run(0);
        bosshp boss = Find("boss0").GetComponent<bosshp>();
        boss.getdamage(10, true);
        Assert.Equal(Color.red, boss.bosshead.color);
        Assert.Equal(0.9f, Find("bossHp").GetComponent<UISlider>().value, 3);
        Engine.Run(0.4f);
        Assert.Equal(Color.white, boss.bosshead.color);
        Assert.Equal(10, achieveCountManager._me.DamageforBoss);
        Animator anim = boss.GetComponent<Animator>();
        Engine.Run(6);
        Assert.True(anim.GetBool("isatk") || anim.GetBool("isroar"));
        Engine.Run(2.5f);
        Assert.NotEmpty(Engine.Active<stone>());
        Assert.False(anim.GetBool("isatk") || anim.GetBool("isroar"));
    }

    [Fact]
    public void MedusaStaresWhileSheAttacks()
    {
        Run(1, false, ("guanqia", 1));
        GameObject boss = Find("boss1");
        Assert.False(boss.GetComponent<medusa>().eyeshine.activeSelf);
        Engine.Run(7);
        Assert.True(boss.GetComponent<medusa>().eyeshine.activeSelf);
        Engine.Run(2.5f);
        Assert.False(boss.GetComponent<medusa>().eyeshine.activeSelf);
    }

    [Fact]
    public void BeatingTheBossSavesProgressAndShowsTheWin()
    {
        GameObject runner = Run(0, false, ("qiongguangdan", 5));
        for (int i = 0; i < 20; i++)
        {
            runner.GetComponent<itemUes>().item_use(0, true);
            Engine.Run(0.2f);
        }
        Engine.Run(1.5f);
        Assert.True(Shown("win"));
        Assert.False(Shown("controls"));
        Assert.Equal(0, shetou._me.speed);
        Assert.Equal(1, Saved("guanqia"));
        Assert.Equal(1, Saved("newguanqia"));
        Assert.Equal(1, Saved("achieve0"));
        Assert.Equal(100, Saved("achieve1Num"));
        Assert.Equal(5 + int.Parse(coinUI._me.coin.text), Saved("qiongguangdan"));
    }

    [Fact]
    public void BattleWinRanksTheThreeRunners()
    {
        // What spawned during the countdown leaves both rivals in the race at the user's release.
        EachSeed(-1, () => Engine.Active<AI>().Count() == 2);
        Run(-1);
        AI[] rivals = Engine.Active<AI>().ToArray();
        rivals[0].score = 1000;
        rivals[1].score = -10;
        static battleScoreOne[] BeatTheBoss()
        {
            Engine.Run(2);
            Engine.Active<bosshp>().Single().getdamage(500, true);
            Engine.Run(0.5f);
            return Engine.Active<battleScoreOne>().ToArray();
        }
        battleScoreOne[] rows = BeatTheBoss();
        Assert.True(Shown("results"));
        Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => r.Rank.text));
        Assert.Equal(rivals[0].AID, rows[0].ID.text);
        Assert.Equal("Ann", rows[1].ID.text);
        Assert.True(rows[1].isyou.activeSelf);
        Assert.Equal(rivals[1].AID, rows[2].ID.text);
        Assert.Equal(1, Saved("achieve2Num"));
        Assert.Equal(0, Saved("achieve2"));

        // Tied rivals take the next two places; the seventh win outside adventure unlocks achieve2.
        Run(-1, false, ("achieve2Num", 6));
        rivals = Engine.Active<AI>().ToArray();
        rivals[0].score = rivals[1].score = -10;
        rows = BeatTheBoss();
        Assert.Empty(Engine.errors);
        Assert.Equal(new[] { "Ann", rivals[0].AID, rivals[1].AID }, rows.Select(r => r.ID.text));
        Assert.Equal(1, Saved("achieve2"));
    }

    [Fact]
    public void GameOverThenContinueForCoinsOrAnAd()
    {
        GameObject runner = Run(0, false, ("qiongguangdan", 150));
        Meet(Rock, runner);
        Engine.Run(0.3f);
        Assert.True(Shown("gameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(Score._me.getScore().ToString("F"), Text("finalScore"));
        int coins = Saved("qiongguangdan");
        Tap("continuePay", 1.2f);
        Assert.Equal(coins - 100, Saved("qiongguangdan"));
        Assert.False(Shown("gameOver"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(4, shetou._me.speed);
        GameObject second = playerSpawn._me.SelectPlayer;
        Assert.NotSame(runner, second);
        Assert.True(second.activeSelf);
        Assert.Equal(1, achieveCountManager._me.RebornTime);

        Meet(Rock, second);
        Engine.Run(0.3f);
        Assert.False(Shown("continuePay"));
        Tap("continueAd", 3.2f);
        Assert.Equal(1, Saved("achieve5Num"));
        Assert.True(playerSpawn._me.SelectPlayer.activeSelf);
        Assert.Equal(2, achieveCountManager._me.RebornTime);

        Meet(Rock, playerSpawn._me.SelectPlayer);
        Engine.Run(0.3f);
        Tap("continueAdAndroid", 3.2f);
        Assert.Equal(2, Saved("achieve5Num"));
        Assert.True(playerSpawn._me.SelectPlayer.activeSelf);
        Assert.Equal(3, achieveCountManager._me.RebornTime);

        Meet(Rock, playerSpawn._me.SelectPlayer);
        Engine.Run(0.3f);
        Tap("gameOverReplay", 0.1f);
        Assert.NotNull(Find("countdown"));
        Assert.Equal(0, achieveCountManager._me.RebornTime);
        Tap("tipOK", 4.2f);
        Meet(Rock, playerSpawn._me.SelectPlayer);
        Engine.Run(0.3f);
        Assert.True(Shown("gameOver"));
        Tap("gameOverExit", 0.1f);
        Assert.NotNull(Find("menu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RivalsDodgeUseItemsAndScore()
    {
        Run(-1, true).GetComponent<BoxCollider>().enabled = false;
        AI[] rivals = Engine.Active<AI>().ToArray();
        GameObject rock = Meet(Rock, rivals[0].gameObject, 2);
        rivals[0].GetComponent<itemUes>().item_use(1, false);
        Engine.Run(0.25f);
        Assert.False(rock.activeSelf);
        Engine.Run(15);
        Assert.All(rivals, r => Assert.True(r.score > 1));
        Assert.Contains(rivals, r => r.combeMax > 0 || r.gameObject.GetComponent<itemUes>().hurt > 0);
    }

    [Fact]
    public void PauseStopsTimeAndTheTipHoldsTheSpawners()
    {
        Menu();
        Tap("adventure");
        Tap("go0");
        Tap("character0", 0.2f);
        Assert.Equal(0, Time.timeScale);
        Assert.False(itemspawn._me.gameObject.activeSelf);
        Assert.False(enemySpawn._me.gameObject.activeSelf);
        Tap("tipOK", 4.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Find("itemSpawn").activeSelf);
        Assert.True(Find("enemySpawn").activeSelf);
        Tap("pause", 0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("paused"));
        Tap("pause", 0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("paused"));
    }
}
