/*
 * Holds the game's shared state in static fields that other scripts read and write, along with
 * helpers that save and load progress through PlayerPrefs. Awake derives a screen correction
 * factor from the display size, and SetScreenRatio later applies it to object scales. Start clears
 * the per-run flags, counts completed levels, then loads the high score and the engine, suspension
 * and tires levels. Each of these values is stored with three companion values and is replaced by
 * 1 when any companion disagrees. The Save methods write a value and its companions together, and
 * Start derives vehicle durability from the three levels.
 */
using System;
using UnityEngine;

public class GlobalScript : MonoBehaviour
{
	public static bool bGameStarted;

	public static bool bGamePaused;

	public static bool bGameOver;

	public static int iGameOverTime;

	public static bool bGameComplete;

	public static bool bShowTable;

	public static bool bCarCrashed;

	public static bool bGameExit;

	public static string sCurrentLevel = "Level_Start";

	/// <summary>
	/// LoadPerformedLevels does not use this limit; it checks keys up to Level_99.
	/// </summary>
	public static int iMaxGameLevels = 30;

	public static bool ALL_LEVEL_AVAILABLE;

	public static bool bAllwaysShowFPS;

	public static string EHR_version = "216";

	public static int nEHR_version = 216;

	public static int nEHR_current_version = 216;

	public static bool bNewVersionAvailable;

	public static bool bHiResScreen;

	public const int QUALITY_MODE_1 = 1;

	public const int QUALITY_MODE_2 = 2;

	public const int QUALITY_MODE_3 = 3;

	public const int QUALITY_MODE_4 = 4;

	public static int iQualityMode = GlobalScript.QUALITY_MODE_1;

	public static bool bFirstChange = true;

	public static int iHighScore = 0;

	/// <summary>
	/// Companion of iHighScore: SaveHighScore sets it from Score.iData100, and Start checks it
	/// against a recomputed value.
	/// </summary>
	public static int iHSData100 = 0;

	/// <summary>
	/// Second companion, taken from ScoreShadow.iData200 of the high score.
	/// </summary>
	public static int iHSData200 = 0;

	/// <summary>
	/// Third companion: the first two recomputed and summed, plus 14.
	/// </summary>
	public static int iHSData300 = 0;

	public static int iPerformedLevels = 0;

	public static int iEngineLevel = 1;

	/// <summary>
	/// Companions of iEngineLevel use the same three-value scheme as the high score, as do the
	/// suspension and tires groups below.
	/// </summary>
	public static int iEngineLevel100 = 0;

	public static int iEngineLevel200 = 0;

	public static int iEngineLevel300 = 0;

	public static int iSuspensionLevel = 1;

	public static int iSuspensionLevel100 = 0;

	public static int iSuspensionLevel200 = 0;

	public static int iSuspensionLevel300 = 0;

	public static int iTiresLevel = 1;

	public static int iTiresLevel100 = 0;

	public static int iTiresLevel200 = 0;

	public static int iTiresLevel300 = 0;

	/// <summary>
	/// Start overwrites this with the sum of the three levels over 1000; the initial 0.003 equals
	/// that result when every level is 1.
	/// </summary>
	public static float fVehicleDurability = 0.003f;

	public static int iCurrentCarSprite = 1;

	public static bool bChangeCarSkin = false;

	public static int iCurrentWheelSprite = 1;

	public static bool bChangeCarLastSkin = false;

	public static float MaxSpeed = 30f;

	public static float CurrentSpeed;

	public static float fCameraMover = 0f;

	public static float fScrollX = 10f;

	public static bool bMusicON = true;

	public static int iFXSounds;

	/// <summary>
	/// Awake replaces this with a value computed from the actual screen size; SetScreenRatio reads
	/// it.
	/// </summary>
	public static float screenRatio = 1.665665f;

	public static bool bThisDeviceIsPhone = true;

	public static bool bAdMobPluginScriptStarted;

	public static bool bChartBoostPluginScriptStarted;

	public static bool bInternetConnection;

	public static bool bAdMobBannerAd = true;

	public static bool bLookedRewardedAd;

	public static bool bShowAdMobInterstitialAtMainMenu;

	public static int iAdMobAdCount = 1;

	public static int iAdMobRewardedAdCount = 1;

	public static bool bWasThereTheFirstAd;

	public static bool bUnityWasTheFirstAd;

	public static string sAdmobAndroidAdID = "";

	public static string sAdmobAndroidInterstitialID = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";

	public static string sAdmobAndroidRewardedID = "YOUR_ADMOB_ANDROID_REWARDED_ID";

	public static bool bAdMobInterstitialAdVisible;

	public static bool bUnlockScript;

	public static string sAdmobIOSAdID;

	public static string sAdmobIOSInterstitialID;

	public static string sAdmobIOSRewardedID;

	public static string sChartBoostAndroidAppID;

	public static string sChartBoostAndroidAppSignature;

	public static bool bCBIisShowing;

	public static string sChartBoostIOSAppID;

	public static string sChartBoostIOSAppSignature;

	private void Awake()
	{
		// Aspect ratio divided by 1.6, so a 16:10 screen gives exactly 1 and stays unchanged.
		// Casting width to float keeps the division from truncating.
		GlobalScript.screenRatio = (float)Screen.width / Screen.height / 1.6f;
		// Wider screens reduce the factor by a tenth of the excess: 1920x1080 gives 1.7778/1.6 =
		// 1.1111, then 1 - 0.1111*0.1 = 0.9889.
		if (GlobalScript.screenRatio > 1f)
		{
			GlobalScript.screenRatio = 1f - (GlobalScript.screenRatio - 1f) * 0.1f;
		}
		else if (GlobalScript.screenRatio < 1f)
		{
			// Narrower screens raise it by a fifth of the shortfall: 1024x768 gives 0.8333, then 1
			// + 0.1667*0.2 = 1.0333.
			GlobalScript.screenRatio = 1f + (1f - GlobalScript.screenRatio) * 0.2f;
		}
		MonoBehaviour.print("GlobalScript.screenRatio: " + GlobalScript.screenRatio);
	}

	private void Start()
	{
		// Clears the per-run flags and the camera offset so each scene starts not started, not
		// paused and not over.
		GlobalScript.bGameStarted = false;
		GlobalScript.bGamePaused = false;
		GlobalScript.bGameOver = false;
		GlobalScript.iGameOverTime = 0;
		GlobalScript.bGameComplete = false;
		GlobalScript.bShowTable = false;
		GlobalScript.bCarCrashed = false;
		GlobalScript.bGameExit = false;
		GlobalScript.fCameraMover = 0f;
		GlobalScript.LoadPerformedLevels();
		// Defaults are set first so that the Save calls in the missing-key branches below write
		// these values out.
		GlobalScript.iHighScore = 0;
		GlobalScript.iHSData100 = 0;
		GlobalScript.iHSData200 = 0;
		GlobalScript.iHSData300 = 0;
		GlobalScript.iEngineLevel = 1;
		GlobalScript.iEngineLevel100 = 0;
		GlobalScript.iEngineLevel200 = 0;
		GlobalScript.iEngineLevel300 = 0;
		GlobalScript.iSuspensionLevel = 1;
		GlobalScript.iSuspensionLevel100 = 0;
		GlobalScript.iSuspensionLevel200 = 0;
		GlobalScript.iSuspensionLevel300 = 0;
		GlobalScript.iTiresLevel = 1;
		GlobalScript.iTiresLevel100 = 0;
		GlobalScript.iTiresLevel200 = 0;
		GlobalScript.iTiresLevel300 = 0;
		GlobalScript.iCurrentCarSprite = 1;
		GlobalScript.bChangeCarSkin = false;
		GlobalScript.iCurrentWheelSprite = 1;
		GlobalScript.bChangeCarLastSkin = false;
		// The high score is kept only if all three stored companions match values recomputed from
		// it; any mismatch sets it to 1. The reset is not written back, so the stored keys keep
		// their old values until SaveHighScore runs again.
		if (PlayerPrefs.HasKey("iHighScore"))
		{
			GlobalScript.iHighScore = PlayerPrefs.GetInt("iHighScore");
			GlobalScript.iHSData100 = PlayerPrefs.GetInt("iHSData100");
			GlobalScript.iHSData200 = PlayerPrefs.GetInt("iHSData200");
			GlobalScript.iHSData300 = PlayerPrefs.GetInt("iHSData300");
			if (GlobalScript.iHSData100 != Score.iData100(GlobalScript.iHighScore))
			{
				GlobalScript.iHighScore = 1;
			}
			if (GlobalScript.iHSData200 != ScoreShadow.iData200(GlobalScript.iHighScore))
			{
				GlobalScript.iHighScore = 1;
			}
			// The third companion must equal the first two recomputed plus 14; for example, if
			// they come to 5 and 7, it must be 26.
			if (GlobalScript.iHSData300 != Score.iData100(GlobalScript.iHighScore) + ScoreShadow.iData200(GlobalScript.iHighScore) + 14)
			{
				GlobalScript.iHighScore = 1;
			}
		}
		else
		{
			// On first run, stores the default 0 together with its three companions.
			GlobalScript.SaveHighScore();
		}
		// Same load-and-check scheme as the high score, falling back to level 1.
		if (PlayerPrefs.HasKey("iEngineLevel"))
		{
			GlobalScript.iEngineLevel = PlayerPrefs.GetInt("iEngineLevel");
			GlobalScript.iEngineLevel100 = PlayerPrefs.GetInt("iEngineLevel100");
			GlobalScript.iEngineLevel200 = PlayerPrefs.GetInt("iEngineLevel200");
			GlobalScript.iEngineLevel300 = PlayerPrefs.GetInt("iEngineLevel300");
			if (GlobalScript.iEngineLevel100 != Score.iData100(GlobalScript.iEngineLevel))
			{
				GlobalScript.iEngineLevel = 1;
			}
			if (GlobalScript.iEngineLevel200 != ScoreShadow.iData200(GlobalScript.iEngineLevel))
			{
				GlobalScript.iEngineLevel = 1;
			}
			if (GlobalScript.iEngineLevel300 != Score.iData100(GlobalScript.iEngineLevel) + ScoreShadow.iData200(GlobalScript.iEngineLevel) + 14)
			{
				GlobalScript.iEngineLevel = 1;
			}
		}
		else
		{
			GlobalScript.SaveEngineLevel();
		}
		if (PlayerPrefs.HasKey("iSuspensionLevel"))
		{
			GlobalScript.iSuspensionLevel = PlayerPrefs.GetInt("iSuspensionLevel");
			GlobalScript.iSuspensionLevel100 = PlayerPrefs.GetInt("iSuspensionLevel100");
			GlobalScript.iSuspensionLevel200 = PlayerPrefs.GetInt("iSuspensionLevel200");
			GlobalScript.iSuspensionLevel300 = PlayerPrefs.GetInt("iSuspensionLevel300");
			if (GlobalScript.iSuspensionLevel100 != Score.iData100(GlobalScript.iSuspensionLevel))
			{
				GlobalScript.iSuspensionLevel = 1;
			}
			if (GlobalScript.iSuspensionLevel200 != ScoreShadow.iData200(GlobalScript.iSuspensionLevel))
			{
				GlobalScript.iSuspensionLevel = 1;
			}
			if (GlobalScript.iSuspensionLevel300 != Score.iData100(GlobalScript.iSuspensionLevel) + ScoreShadow.iData200(GlobalScript.iSuspensionLevel) + 14)
			{
				GlobalScript.iSuspensionLevel = 1;
			}
		}
		else
		{
			GlobalScript.SaveSuspensionLevel();
		}
		if (PlayerPrefs.HasKey("iTiresLevel"))
		{
			GlobalScript.iTiresLevel = PlayerPrefs.GetInt("iTiresLevel");
			GlobalScript.iTiresLevel100 = PlayerPrefs.GetInt("iTiresLevel100");
			GlobalScript.iTiresLevel200 = PlayerPrefs.GetInt("iTiresLevel200");
			GlobalScript.iTiresLevel300 = PlayerPrefs.GetInt("iTiresLevel300");
			if (GlobalScript.iTiresLevel100 != Score.iData100(GlobalScript.iTiresLevel))
			{
				GlobalScript.iTiresLevel = 1;
			}
			if (GlobalScript.iTiresLevel200 != ScoreShadow.iData200(GlobalScript.iTiresLevel))
			{
				GlobalScript.iTiresLevel = 1;
			}
			if (GlobalScript.iTiresLevel300 != Score.iData100(GlobalScript.iTiresLevel) + ScoreShadow.iData200(GlobalScript.iTiresLevel) + 14)
			{
				GlobalScript.iTiresLevel = 1;
			}
		}
		else
		{
			GlobalScript.SaveTiresLevel();
		}
		// The 1000f divisor makes this float division: levels 3, 2 and 1 give 0.006, and all at 1
		// give 0.003.
		GlobalScript.fVehicleDurability = (GlobalScript.iEngineLevel + GlobalScript.iSuspensionLevel + GlobalScript.iTiresLevel) / 1000f;
		MonoBehaviour.print("fVehicleDurability: " + GlobalScript.fVehicleDurability);
	}

	public static void LoadPerformedLevels()
	{
		GlobalScript.iPerformedLevels = 0;
		// Two loops are needed because keys below 10 are zero-padded: Level_01_checkmark to
		// Level_09_checkmark, then Level_10_checkmark to Level_99_checkmark, 99 keys in all.
		for (int i = 1; i < 10; i++)
		{
			GlobalScript.LoadPerformedLevel("Level_0" + Convert.ToString(i) + "_checkmark");
		}
		for (int i = 10; i < 100; i++)
		{
			GlobalScript.LoadPerformedLevel("Level_" + Convert.ToString(i) + "_checkmark");
		}
	}

	public static void LoadPerformedLevel(string sPerformedLevel)
	{
		// Only the key's presence counts; its stored value is never read.
		if (PlayerPrefs.HasKey(sPerformedLevel))
		{
			GlobalScript.iPerformedLevels++;
		}
	}

	public static void SaveHighScore()
	{
		// Writes the value and its three companions in the form Start checks, so the four keys
		// must always be saved together. None of the Save methods calls PlayerPrefs.Save.
		PlayerPrefs.SetInt("iHighScore", GlobalScript.iHighScore);
		GlobalScript.iHSData100 = Score.iData100(GlobalScript.iHighScore);
		PlayerPrefs.SetInt("iHSData100", GlobalScript.iHSData100);
		GlobalScript.iHSData200 = ScoreShadow.iData200(GlobalScript.iHighScore);
		PlayerPrefs.SetInt("iHSData200", GlobalScript.iHSData200);
		GlobalScript.iHSData300 = Score.iData100(GlobalScript.iHighScore) + ScoreShadow.iData200(GlobalScript.iHighScore) + 14;
		PlayerPrefs.SetInt("iHSData300", GlobalScript.iHSData300);
	}

	public static void SaveEngineLevel()
	{
		PlayerPrefs.SetInt("iEngineLevel", GlobalScript.iEngineLevel);
		GlobalScript.iEngineLevel100 = Score.iData100(GlobalScript.iEngineLevel);
		PlayerPrefs.SetInt("iEngineLevel100", GlobalScript.iEngineLevel100);
		GlobalScript.iEngineLevel200 = ScoreShadow.iData200(GlobalScript.iEngineLevel);
		PlayerPrefs.SetInt("iEngineLevel200", GlobalScript.iEngineLevel200);
		GlobalScript.iEngineLevel300 = Score.iData100(GlobalScript.iEngineLevel) + ScoreShadow.iData200(GlobalScript.iEngineLevel) + 14;
		PlayerPrefs.SetInt("iEngineLevel300", GlobalScript.iEngineLevel300);
	}

	public static void SaveSuspensionLevel()
	{
		PlayerPrefs.SetInt("iSuspensionLevel", GlobalScript.iSuspensionLevel);
		GlobalScript.iSuspensionLevel100 = Score.iData100(GlobalScript.iSuspensionLevel);
		PlayerPrefs.SetInt("iSuspensionLevel100", GlobalScript.iSuspensionLevel100);
		GlobalScript.iSuspensionLevel200 = ScoreShadow.iData200(GlobalScript.iSuspensionLevel);
		PlayerPrefs.SetInt("iSuspensionLevel200", GlobalScript.iSuspensionLevel200);
		GlobalScript.iSuspensionLevel300 = Score.iData100(GlobalScript.iSuspensionLevel) + ScoreShadow.iData200(GlobalScript.iSuspensionLevel) + 14;
		PlayerPrefs.SetInt("iSuspensionLevel300", GlobalScript.iSuspensionLevel300);
	}

	public static void SaveTiresLevel()
	{
		PlayerPrefs.SetInt("iTiresLevel", GlobalScript.iTiresLevel);
		GlobalScript.iTiresLevel100 = Score.iData100(GlobalScript.iTiresLevel);
		PlayerPrefs.SetInt("iTiresLevel100", GlobalScript.iTiresLevel100);
		GlobalScript.iTiresLevel200 = ScoreShadow.iData200(GlobalScript.iTiresLevel);
		PlayerPrefs.SetInt("iTiresLevel200", GlobalScript.iTiresLevel200);
		GlobalScript.iTiresLevel300 = Score.iData100(GlobalScript.iTiresLevel) + ScoreShadow.iData200(GlobalScript.iTiresLevel) + 14;
		PlayerPrefs.SetInt("iTiresLevel300", GlobalScript.iTiresLevel300);
	}

	public static void SetScreenRatio(GameObject iGameObject)
	{
		// Scales only x by screenRatio and forces z to 1. The factor compounds, so calling this
		// twice on one object applies it twice, and it must run after Awake has set the ratio.
		iGameObject.transform.localScale = new Vector3(iGameObject.transform.localScale.x * GlobalScript.screenRatio, iGameObject.transform.localScale.y, 1f);
	}

	public static bool CheckInternetConnection()
	{
		// Starts false so that NotReachable, the only other reachability value, leaves it false.
		// The result is also stored in bInternetConnection for other readers.
		GlobalScript.bInternetConnection = false;
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			GlobalScript.bInternetConnection = true;
		}
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			GlobalScript.bInternetConnection = true;
		}
		return GlobalScript.bInternetConnection;
	}
}
