/*
 * Checks the ads bridge through the Android layer, which records each Java call as the text
 * "class.method(arguments)". The constructor resets two statics, THIS and the reward flag, so
 * nothing from an earlier test carries over. It then sends OnEnable before Start, as Unity does.
 * The tests compare the recorded strings, built from Controller plus a method and its arguments,
 * in call order.
 */
using UnityEngine;
using Xunit;
using ZALDATO;

public class GalriTraUtilsTests : SceneTest
{
    /// <summary>
    /// The trailing dot lets each expected method name be appended directly.
    /// </summary>
    private const string Controller = "com.example.trand.myapplication.MyAdsController.";
    private readonly GameObject ads;
    private readonly GalriTraUtils utils;

    public GalriTraUtilsTests()
    {
        // Without this reset, the instance left by an earlier test would make the new one count as
        // a second copy, and it would destroy itself as SecondInstanceDestroysItsOwnObject
        // expects.
        GalriTraUtils.THIS = null;
        GlobalScript.bLookedRewardedAd = false;
        ads = WithScript<GalriTraUtils>("Ads");
        utils = ads.GetComponent<GalriTraUtils>();
        ads.SendMessage("OnEnable");
        ads.SendMessage("Start");
    }

    [Fact]
    public void StartInitialisesTheControllerWithTheActivityAndIds()
    {
        // After Start, the newest recorded call must be the controller's init with the activity
        // and all five ids.
        Assert.Equal(Controller + "initZALDATOAds(com.unity3d.player.UnityPlayer.currentActivity, YOUR_ADMOB_INTER_UNIT_ID, YOUR_ADMOB_VIDEO_UNIT_ID, YOUR_FB_INTER_PLACEMENT_ID, YOUR_FB_VIDEO_PLACEMENT_ID, YOUR_UNITY_GAME_ID)", AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1]);
    }

    [Fact]
    public void EachShowCallSendsItsMethod()
    {
        // Clearing drops the init call from Start, so only the show calls are compared.
        AndroidJavaObject.Calls.Clear();
        utils.ShowBanner();
        utils.HideBanner();
        utils.CallShowInterFANFirst();
        utils.CallShowVideoFANFirst();
        utils.CallShowInterstitial();
        utils.CallShowRewardedVideo();
        // ReloadVideo alone accounts for the last three expected calls: one each for the AdMob,
        // Facebook and Unity video loads.
        utils.ReloadVideo();
        Assert.Equal(new[]
        {
            Controller + "showBanner(com.unity3d.player.UnityPlayer.currentActivity)",
            Controller + "hideBanner(com.unity3d.player.UnityPlayer.currentActivity)",
            Controller + "showInterFanFirst()",
            Controller + "showVideoFANFirst()",
            Controller + "callShowInterstitial()",
            Controller + "callShowVideoRewarded()",
            Controller + "initVideoReward(YOUR_ADMOB_VIDEO_UNIT_ID)",
            Controller + "initFBVideoRewarded(YOUR_FB_VIDEO_PLACEMENT_ID)",
            Controller + "initUnityAds()"
        }, AndroidJavaObject.Calls);
    }

    [Theory]
    [InlineData("OnVideoRewarded")]
    [InlineData("OnFBVideoRewarded")]
    [InlineData("OnUnityVideoRewarded")]
    public void RewardCallbackSetsTheRewardFlag(string callback)
    {
        // Sent by name, the way the native side calls the handler back.
        ads.SendMessage(callback);
        Assert.True(GlobalScript.bLookedRewardedAd);
    }

    [Fact]
    public void ClosedFacebookVideoLoadsTheNext()
    {
        ads.SendMessage("OnFBVideoClosed");
        Assert.Equal(Controller + "initFBVideoRewarded(YOUR_FB_VIDEO_PLACEMENT_ID)", AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1]);
    }

    [Fact]
    public void SecondInstanceDestroysItsOwnObject()
    {
        // The copy gets OnEnable while THIS already holds the first instance. It is expected to
        // remove its own object and leave THIS and the Ads object untouched.
        GameObject copy = WithScript<GalriTraUtils>("AdsCopy");
        copy.SendMessage("OnEnable");
        Assert.Null(GameObject.Find("AdsCopy"));
        Assert.Same(utils, GalriTraUtils.THIS);
        Assert.NotNull(GameObject.Find("Ads"));
    }
}
