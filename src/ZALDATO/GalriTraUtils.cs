/*
 * Connects Unity to an Android ads controller through JNI. On Start, a single persistent instance
 * builds the Java objects and passes the configured placement IDs to the controller. Its public
 * methods then forward show and hide requests to that controller. The On... handlers react to ad
 * events: the rewarded ones set GlobalScript.bLookedRewardedAd, and the FB video close handler
 * requests a new FB video. Every Call goes through adsController, so InitGalriTraPlugin must run
 * before any other method here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


namespace ZALDATO
{
    public class GalriTraUtils : MonoBehaviour
    {
        /// <summary>
        /// Holds the first instance that gets enabled; any later copy destroys its own GameObject,
        /// so there is only one controller bridge.
        /// </summary>
        public static GalriTraUtils THIS;

        private AndroidJavaObject currentActivity;
        private AndroidJavaClass UnityPlayer;
        private AndroidJavaObject context;
        private AndroidJavaObject adsController;

        //Video Ads
        private string _idFbVideo = "YOUR_FB_VIDEO_PLACEMENT_ID";
        private string _idFbInter = "YOUR_FB_INTER_PLACEMENT_ID";

        private string _idAdmobInter = "YOUR_ADMOB_INTER_UNIT_ID";
        private string _idAdmobVideo = "YOUR_ADMOB_VIDEO_UNIT_ID";
        private string _idUnityGame = "YOUR_UNITY_GAME_ID";

        public System.Action acVideoLoadFailed;

        public System.Action acVideoLoaded;

        public System.Action acVideoCloseed;

        public System.Action acVideoRewarded;

        void OnEnable()
        {
            if (THIS == null)
            {
                THIS = this;
                // Keeps the object alive across scene loads, so the Java references and handlers
                // stay valid after scene changes.
                DontDestroyOnLoad(this);
            }
            else if (THIS != this)
                Destroy(gameObject);
        }
        // Start is called before the first frame update
        public void Start()
        {
            InitGalriTraPlugin();
        }

        public void InitGalriTraPlugin()
        {           
            UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // The activity is read from the static currentActivity field of UnityPlayer; the
            // application context and the controller depend on it existing.
            currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
            // The controller must be created before InitZALDATOAds, because that call and every
            // later Call go through adsController.
            adsController = new AndroidJavaObject("com.example.trand.myapplication.MyAdsController");
            InitZALDATOAds();
        }

        public void InitZALDATOAds()
        {
            // The arguments go in this order: activity, AdMob interstitial, AdMob video, FB
            // interstitial, FB video, Unity game ID. They must match the parameter list of the
            // Java method.
            adsController.Call("initZALDATOAds", currentActivity, _idAdmobInter, _idAdmobVideo, _idFbInter, _idFbVideo, _idUnityGame);
        }

        private void CallInitBanner(bool isTop)
        {
            adsController.Call("initBanner", "ca-app-pub-3940256099942544/6300978111", currentActivity, isTop);
        }

        public void ShowBanner()
        {
            adsController.Call("showBanner", currentActivity);
        }

        public void HideBanner()
        {
            adsController.Call("hideBanner", currentActivity);
        }

        public void CallShowInterFANFirst()
        {
            adsController.Call("showInterFanFirst");
        }
        public void CallShowVideoFANFirst()
        {
            adsController.Call("showVideoFANFirst");
        }

        public void CallShowInterstitial()
        {
            adsController.Call("callShowInterstitial");
        }

        public void CallShowRewardedVideo()
        {
            adsController.Call("callShowVideoRewarded");
        }


        public void OnFBFailedToLoad()
        {

        }

        public void OnFBVideoLoaded()
        {

        }

        public void OnFBVideoRewarded()
        {
            // Marks that the player finished a rewarded ad. OnVideoRewarded and
            // OnUnityVideoRewarded set the same flag.
            GlobalScript.bLookedRewardedAd = true;
        }

        public void OnFBVideoClosed()
        {
            // Asks for a new FB rewarded video after the current one closes, so a later show has
            // one to play.
            adsController.Call("initFBVideoRewarded", _idFbVideo);
        }

        public void OnFailedToLoad()
        {

        }

        public void OnVideoLoaded()
        {

        }

        public void OnVideoRewarded()
        {
            GlobalScript.bLookedRewardedAd = true;
        }

        public void OnVideoClosed()
        {
        }

        public void OnAdModInterLoaded()
        {

        }
        public void OnAdMobInterFalseToLoad()
        {

        }

        public void OnAdMobInterClosed()
        {

        }

        public void HandleIntersOpened()
        {

        }

        public void OnFBInterClosed()
        {

        }

        public void OnFBInterFalseToLoad()
        {

        }

        public void OnFBInterLoaded()
        {
        }

        public void OnUnityVideoSkipped()
        {

        }

        public void OnUnityVideoRewarded()
        {
            GlobalScript.bLookedRewardedAd = true;
        }
        public void OnUnityVideoLoaded()
        {

        }

        public void OnUnityVideoLoadFailed()
        {
        }

        public void OnUnityInterLoaded()
        {

        }

        public void OnUnityInterLoadFailed()
        {

        }

        public void OnUnityInterClosed()
        {

        }

        public void ReloadVideo()
        {
            // Requests the AdMob, FB and Unity rewarded videos again in one call.
            adsController.Call("initVideoReward", _idAdmobVideo);
            adsController.Call("initFBVideoRewarded", _idFbVideo);
            adsController.Call("initUnityAds");
        }
    }

}
