/*
 * Runs the game's rules through Play's helpers. Each test loads a fresh world with chosen saved
 * values and taps into a run. It then either crashes the runner into a level-0 obstacle or forces
 * a win, and checks the saved values and the labels on screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RulesTests
{
    /// <summary>
    /// Places the first level-0 obstacle just below the runner so that it rises into it. The tests
    /// expect the continue buttons to be on screen 0.3 seconds later.
    /// </summary>
    static void Crash(GameObject runner)
    {
        Meet(EnemySpawnList._me.lv0[0], runner);
        Engine.Run(0.3f);
    }

    /// <summary>
    /// Stops new obstacles, then uses item 0 twenty times, 0.2 seconds apart, and waits 1.5 seconds
    /// more before the win screen is checked.
    /// </summary>
    static void Win(GameObject runner)
    {
        enemySpawn._me.isover = true;
        for (int i = 0; i < 20; i++)
        {
            runner.GetComponent<itemUes>().item_use(0, true);
            Engine.Run(0.2f);
        }
        Engine.Run(1.5f);
        Assert.True(Shown("win"));
    }

    [Fact]
    public void ContinueNeedsAHundredCoins()
    {
        // No coins are saved, so paying to continue is refused: the warning shows, game over
        // stays, and RebornTime stays 0.
        Crash(Run());
        Tap("continuePay");
        Assert.Equal("Your gold less than 100", Text("warning"));
        Assert.True(Shown("gameOver"));
        Assert.Equal(0, achieveCountManager._me.RebornTime);
    }

    [Fact]
    public void AchievementCountersStopAtTheirLimits()
    {
        // Counters start one below their limits: achieve5Num goes from 8 to 9 on an ad continue
        // and achieve3Num goes from 19 to 20 on a win, and each sets its flag.
        GameObject runner = Run(0, false, ("achieve3Num", 19), ("achieve5Num", 8), ("achieve1Num", 29990));
        Crash(runner);
        Tap("continueAd", 3.2f);
        Assert.Equal(9, Saved("achieve5Num"));
        Assert.Equal(1, Saved("achieve5"));
        Win(playerSpawn._me.SelectPlayer);
        Assert.Equal(20, Saved("achieve3Num"));
        Assert.Equal(1, Saved("achieve3"));
        Assert.Equal(1, Saved("achieve1"));
        Assert.Equal(0, Saved("achieve0"));

        // Counters that start at their limits stay there, and achieve3 stays 0 on this fresh
        // world.
        runner = Run(0, false, ("achieve3Num", 20), ("achieve5Num", 9));
        Crash(runner);
        Tap("continueAd", 3.2f);
        Assert.Equal(9, Saved("achieve5Num"));
        Win(playerSpawn._me.SelectPlayer);
        Assert.Equal(20, Saved("achieve3Num"));
        Assert.Equal(0, Saved("achieve3"));
    }

    [Fact]
    public void ReplayingAnEarlierLevelUnlocksNothing()
    {
        // Winning level 0 with guanqia 2 leaves guanqia and newguanqia unchanged, while winning
        // level 3 with guanqia 3 raises guanqia to 4.
        Win(Run(0, false, ("guanqia", 2)));
        Assert.Equal(2, Saved("guanqia"));
        Assert.Equal(0, Saved("newguanqia"));
        Assert.Equal(0, Saved("achieve0"));

        Win(Run(3, false, ("guanqia", 3)));
        Assert.Equal(4, Saved("guanqia"));
        Assert.Equal(1, Saved("achieve9"));
    }

    [Fact]
    public void ObstaclesAndEffectsAreReusedFromTheirPools()
    {
        // With the runner's collider off, obstacles pass it by. The loop waits up to 500 frames
        // for the first obstacle to enter the pool, inactive, and then to leave it, active again.
        Run(0, true).GetComponent<BoxCollider>().enabled = false;
        for (int i = 0; i < 500 && enemySpawn._me.enemypool.Count == 0; i++) Engine.Frame();
        GameObject pooled = enemySpawn._me.enemypool[0];
        Assert.False(pooled.activeSelf);
        for (int i = 0; i < 500 && !pooled.activeSelf; i++) Engine.Frame();
        Assert.True(pooled.activeSelf);
        Assert.DoesNotContain(pooled, enemySpawn._me.enemypool);

        // A boom turns itself off within 5.1 seconds and is handed out again for the same type,
        // but not for another type.
        GameObject boom = FXspawn._me.useFX(FXEffect.FXtype.boom);
        boom.SetActive(true);
        Engine.Run(5.1f);
        Assert.False(boom.activeSelf);
        Assert.Same(boom, FXspawn._me.useFX(FXEffect.FXtype.boom));
        Assert.NotSame(boom, FXspawn._me.useFX(FXEffect.FXtype.shihua));
    }

    [Fact]
    public void SawBobsThenLungesAtTheRunner()
    {
        Run(2, false, ("guanqia", 2)).GetComponent<BoxCollider>().enabled = false;
        // Over 900 frames the saw's largest x, starting from -3, must pass -2.6.
        GameObject saw = Object.Instantiate(EnemySpawnList._me.lv2.Single(p => p.name == "saw"));
        float nearest = -3;
        for (int i = 0; i < 900; i++)
        {
            Engine.Frame();
            nearest = System.Math.Max(nearest, saw.transform.position.x);
        }
        Assert.True(nearest > -2.6f);

        // A saw taken back from the pool starts as high above as a new one.
        saw.SetActive(false);
        // Putting the saw back into the pool and re-enabling spawning lets the spawner take it out
        // again.
        enemySpawn._me.enemypool.Add(saw);
        enemySpawn._me.isover = false;
        for (int i = 0; i < 500 && !saw.activeSelf; i++) Engine.Frame();
        Assert.True(saw.transform.position.y > 30);
    }

    [Fact]
    public void ItemUseIsRefusedWhileAnItemRuns()
    {
        itemUes use = Run().GetComponent<itemUes>();
        // While item 3 runs, items 3 and 2 are refused, yet item 0 is still accepted.
        Assert.True(use.item_use(3, true));
        Assert.False(use.item_use(3, true));
        Assert.False(use.item_use(2, true));
        Assert.True(use.item_use(0, true));
        beg._me.getItemAndUpdateUI(5);
        // The first tap leaves item 5 in the bag; after 2.5 seconds the second tap uses it.
        Tap("itemButton", 0.1f);
        Assert.Equal("item5", beg._me.icon.spriteName);
        Engine.Run(2.5f);
        Tap("itemButton", 0.1f);
        Assert.Equal("empty", beg._me.icon.spriteName);
    }
}
