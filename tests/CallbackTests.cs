/*
 * Tests the callback object through the same message path as the example. The static constructor
 * builds the starting objects once for the whole class, and Send captures the console text that
 * each message logs. PlayerPrefs, the reward choice and the open scene are static and shared, so
 * several tests read a value before acting and compare against it.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CallbackTests
{
    static CallbackTests() => Program.BuildFirstScene();

    static int Coins => PlayerPrefs.GetInt(MyGamePrefs.TotalCoins);

    static string Send(string methodName, string value)
    {
        StringWriter output = new();
        // Debug.Log writes through Console, so each Send swaps in a fresh writer and returns only
        // this message's output.
        Console.SetOut(output);
        GameObject.Find("CallBAcksVideoInapps").SendMessage(methodName, value);
        return output.ToString();
    }

    /// <summary>
    /// The cases cover None paying 500, videoRewardCoinsDouble paying 1000, an unfinished video
    /// paying nothing, and x2coins adding no coins on this path.
    /// </summary>
    [Theory]
    [InlineData(GTARewardType.None, "true", 500)]
    [InlineData(GTARewardType.videoRewardCoinsDouble, "true", 1000)]
    [InlineData(GTARewardType.None, "false", 0)]
    [InlineData(GTARewardType.x2coins, "true", 0)]
    public void VideoPaysItsRewardOnlyWhenWatchedFully(GTARewardType reward, string watchedFully, int coins)
    {
        GirlGameConfigs.currentRewardDetails = reward;
        int before = Coins;
        Send("VideoWatchedCallBacks", watchedFully);
        Assert.Equal(before + coins, Coins);
    }

    [Fact]
    public void VideoLetsTheFailedLevelGoOn()
    {
        // The scene-load test may drop this object from the open scene, but myScript still holds
        // it, so this test passes in either order.
        Tween_LF panel = Tween_LF.myScript;
        panel.gameObject.SetActive(true);
        // Starting from 0 arrows and 0 seconds, the three rewards are expected to add 5 arrows and
        // 30 seconds and to hide the panel, giving (false, 5, 30).
        foreach (GTARewardType reward in new[] { GTARewardType.addarrows, GTARewardType.addtime, GTARewardType.savechar })
        {
            GirlGameConfigs.currentRewardDetails = reward;
            Send("VideoWatchedCallBacks", "true");
        }
        Assert.Equal((false, 5, 30), (panel.gameObject.activeSelf, panel.arrows, panel.seconds));
    }

    [Fact]
    public void AddCoinsToastsAndSavesThem()
    {
        int before = Coins;
        Assert.Contains("Coins added... 250", Send("AddCoinsCallBack", "250"));
        Assert.Equal(before + 250, Coins);
    }

    [Fact]
    public void EachProductGrantsWhatItsBranchSets()
    {
        // Each entry reads coins, levels, bows and no-ads, one per sku index plus a final unknown
        // ID. For example, index 3, levels_bows, expects 40 levels and bows "11111" with no coins.
        string[] coinsLevelsBowsNoAds = { "0 0  true", "0 40  ", "0 0 11111 ", "0 40 11111 ", "20000 0  ", "30000 0  ", "50000 0  ", "150000 0  ", "0 0  " };
        for (int sku = 0; sku < 9; sku++)
        {
            string[] keys = { MyGamePrefs.TotalCoins, MyGamePrefs.Unlckd_Levels, MyGamePrefs.Unlckd_Bows, GirlGameConfigs.NoAdsDone };
            // The stub's GetInt returns 0 for a stored string, so writing "" resets coins and
            // levels as well as the string keys.
            Array.ForEach(keys, key => PlayerPrefs.SetString(key, ""));
            // The handler is called directly on a new instance rather than through SendMessage;
            // the ID "none" is expected to change nothing.
            new CallBAcksVideoInapps().InappSuccessCallBacks(new GooglePurchase { productId = sku < 8 ? GirlGameConfigs.mee.skus[sku] : "none" });
            Assert.Equal(coinsLevelsBowsNoAds[sku], $"{Coins} {PlayerPrefs.GetInt(keys[1])} {PlayerPrefs.GetString(keys[2])} {PlayerPrefs.GetString(keys[3])}");
        }
    }

    [Fact]
    public void PromoCodeActivatesOnceAndUnlockCodeUnlocksAllLevels()
    {
        // The calls run in order: a code works once, a repeat is refused, an empty code is
        // invalid, and the unlock code then sets unlocked levels to exactly 550.
        Assert.Contains("activated", Send("onPromoCodeCallBack", "yes"));
        Assert.Contains("already used", Send("onPromoCodeCallBack", "yes"));
        Assert.Contains("Invalid", Send("onPromoCodeCallBack", ""));
        Send("onPromoCodeCallBack", "YOUR_UNLOCK_CODE");
        Assert.Equal(550, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
    }

    [Fact]
    public void SceneLoadsKeepOnlyTheCallbacksAndTellWhenInGame()
    {
        // Only objects marked to be kept survive a load, so Tween_LF is expected to be gone while
        // the callbacks object still answers messages.
        SceneManager.LoadScene("Game_Theme_1");
        Assert.True(CallBAcksVideoInapps.isPlayer_In_Ingame());
        SceneManager.LoadScene("Menu");
        Assert.False(CallBAcksVideoInapps.isPlayer_In_Ingame());
        Assert.Null(GameObject.Find("Tween_LF"));
        Assert.Contains("Coins added", Send("AddCoinsCallBack", "1"));
    }

    [Fact]
    public void RotationAdsLogThePageOnScreen()
    {
        GirlGameConfigs.currentPageType = "Shop";
        // These messages take no argument, so null is sent; each log line is expected to name
        // currentPageType.
        Assert.Contains("showRotationAds_Start=Shop", Send("showRotationAds_Start", null));
        Assert.Contains("showRotationAds_End = Shop", Send("showRotationAds_End", null));
    }
}
