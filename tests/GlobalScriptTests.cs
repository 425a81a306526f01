/*
 * Checks GlobalScript's saved progress, screen scaling and network check. Launch stands in for a
 * scene start: a fresh GlobalScript object gets Awake and then Start, which read PlayerPrefs and,
 * on a first run, write them. Each test begins with empty prefs from SceneTest. Saved values sit
 * beside check keys ending in 100, 200 and 300. The tests alter single keys and expect any value
 * that fails a check to reload as 1.
 */
using UnityEngine;
using Xunit;

public class GlobalScriptTests : SceneTest
{
    private static void Launch()
    {
        GameObject global = WithScript<GlobalScript>("GlobalScript");
        global.SendMessage("Awake");
        global.SendMessage("Start");
    }

    [Fact]
    public void FirstLaunchSavesDefaultsThatLoadBack()
    {
        Launch();
        Assert.Equal(0, PlayerPrefs.GetInt("iHighScore"));
        Assert.Equal(14, PlayerPrefs.GetInt("iHSData300"));
        Assert.Equal(1, PlayerPrefs.GetInt("iEngineLevel"));
        // At level 1 the check keys hold Score.iData100(1) = 1 × 100 = 100 and
        // ScoreShadow.iData200(1) = 1 × 200 = 200.
        Assert.Equal(100, PlayerPrefs.GetInt("iSuspensionLevel100"));
        Assert.Equal(200, PlayerPrefs.GetInt("iTiresLevel200"));
        Launch();
        Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { GlobalScript.iHighScore, GlobalScript.iEngineLevel, GlobalScript.iSuspensionLevel, GlobalScript.iTiresLevel });
        // 0.003 is the durability expected with every upgrade level at 1.
        Assert.Equal(0.003f, GlobalScript.fVehicleDurability);
    }

    private static void SaveProgress(int highScore, int engine, int suspension, int tires)
    {
        GlobalScript.iHighScore = highScore;
        GlobalScript.iEngineLevel = engine;
        GlobalScript.iSuspensionLevel = suspension;
        GlobalScript.iTiresLevel = tires;
        GlobalScript.SaveHighScore();
        GlobalScript.SaveEngineLevel();
        GlobalScript.SaveSuspensionLevel();
        GlobalScript.SaveTiresLevel();
    }

    [Fact]
    public void SavedProgressLoadsBack()
    {
        SaveProgress(4250, 5, 3, 7);
        Launch();
        Assert.Equal(new[] { 4250, 5, 3, 7 }, new[] { GlobalScript.iHighScore, GlobalScript.iEngineLevel, GlobalScript.iSuspensionLevel, GlobalScript.iTiresLevel });
        // With engine 5, suspension 3 and tires 7, the expected durability is 0.015.
        Assert.Equal(0.015f, GlobalScript.fVehicleDurability);
    }

    [Fact]
    public void ValueThatFailsAnyCheckResetsToOne()
    {
        SaveProgress(0, 5, 3, 7);
        // The high score changes without its check keys, so it must reload as 1 rather than 99999
        // or the saved 0.
        PlayerPrefs.SetInt("iHighScore", 99999);
        // A suspension level of 3 gives 3 × 200 = 600, so 601 fails the check.
        PlayerPrefs.SetInt("iSuspensionLevel200", 601);
        PlayerPrefs.SetInt("iTiresLevel300", 0);
        Launch();
        Assert.Equal(new[] { 1, 5, 1, 1 }, new[] { GlobalScript.iHighScore, GlobalScript.iEngineLevel, GlobalScript.iSuspensionLevel, GlobalScript.iTiresLevel });

        // With only iEngineLevel stored and none of its check keys, even the saved 5 must reset to
        // 1.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("iEngineLevel", 5);
        Launch();
        Assert.Equal(1, GlobalScript.iEngineLevel);
    }

    [Fact]
    public void CompletedLevelsAreCountedByKey()
    {
        PlayerPrefs.SetInt("Level_05_checkmark", 0);
        PlayerPrefs.SetInt("Level_12_checkmark", 3);
        // Of these three keys, two are expected to count.
        PlayerPrefs.SetInt("Level_5_checkmark", 1);
        Launch();
        // The second launch must leave the count at 2, not 4, so the count is rebuilt on each
        // launch rather than added to.
        Launch();
        Assert.Equal(2, GlobalScript.iPerformedLevels);
    }

    [Theory]
    [InlineData(1920, 1080, 0.9889)]
    [InlineData(1024, 768, 1.0333)]
    [InlineData(1280, 800, 1.0)]
    public void ScreenRatioIsDampedTowardOne(int width, int height, double expected)
    {
        Screen.width = width;
        Screen.height = height;
        Launch();
        // Compared to four decimal places.
        Assert.Equal(expected, GlobalScript.screenRatio, 4);

        GameObject sprite = new GameObject("Sprite");
        sprite.transform.localScale = new Vector3(2f, 3f, 5f);
        // From a scale of (2, 3, 5), x must be multiplied by the ratio, y kept at 3 and z set to
        // 1.
        GlobalScript.SetScreenRatio(sprite);
        Assert.Equal(2f * GlobalScript.screenRatio, sprite.transform.localScale.x);
        Assert.Equal(3f, sprite.transform.localScale.y);
        Assert.Equal(1f, sprite.transform.localScale.z);
    }

    [Theory]
    [InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, true)]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, true)]
    [InlineData(NetworkReachability.NotReachable, false)]
    public void InternetCheckTellsReachability(NetworkReachability reachability, bool expected)
    {
        Application.internetReachability = reachability;
        Assert.Equal(expected, GlobalScript.CheckInternetConnection());
        // The check must also leave its answer in the static bInternetConnection.
        Assert.Equal(expected, GlobalScript.bInternetConnection);
    }
}
