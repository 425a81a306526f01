// The start: does Unity's part for the scenes, which are not written here. It builds the objects
// a scene would hold, attaches the real scripts and sends them their messages in Unity's order.
using System;
using UnityEngine;
using ZALDATO;

// GlobalScript's screen ratio is computed from these values at its launch, as the GlobalScript
// tests show for 1920×1080.
Screen.width = 1920;
Screen.height = 1080;

Console.WriteLine("== Loading scene");
new GameObject("LoadingGrass").AddComponent<Renderer>();
new GameObject("LoadingGrassEU").AddComponent<Renderer>();
new GameObject("xForward").AddComponent<Renderer>();
// The inset spans x 1700 to 1880 and y 40 to 220, so the tap at (1790, 130) below falls inside it.
new GameObject("xForwardBig").AddComponent<GUITexture>().pixelInset = new Rect(1700f, 40f, 180f, 180f);
GameObject loading = new GameObject("Loading");
loading.AddComponent<LoadingScript>();
// Awake goes to every script on the object before Start, matching Unity's order.
loading.SendMessage("Awake");
loading.SendMessage("Start");
PrintLoadingScreen();
// loadedLevel stays -1 until LoadLevel runs. Any value but 1 means the forward button still waits
// for a tap.
if (Application.loadedLevel != 1)
{
    Console.WriteLine("Tap on the forward button");
    // One finger for exactly one OnGUI call; clearing the touches afterwards keeps later frames
    // from seeing it again.
    Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(1790f, 130f) } };
    loading.SendMessage("OnGUI");
    Input.touches = new Touch[0];
    PrintLoadingScreen();
}

// Prints -1 if no level was loaded.
Console.WriteLine("== Level " + Application.loadedLevel);
GameObject global = new GameObject("GlobalScript");
global.AddComponent<GlobalScript>();
global.SendMessage("Awake");
global.SendMessage("Start");
Console.WriteLine("High score " + GlobalScript.iHighScore + "; engine " + GlobalScript.iEngineLevel + ", suspension " + GlobalScript.iSuspensionLevel + ", tires " + GlobalScript.iTiresLevel + "; completed levels " + GlobalScript.iPerformedLevels);
// Must be set before the check reads it; a local network counts as reachable in the GlobalScript
// tests.
Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
Console.WriteLine("Internet connection: " + GlobalScript.CheckInternetConnection());

Console.WriteLine("== Ads bridge (each Android call is printed)");
GameObject ads = new GameObject("GalriTraUtils");
GalriTraUtils utils = ads.AddComponent<GalriTraUtils>();
// OnEnable is sent ahead of Start, as Unity does.
ads.SendMessage("OnEnable");
ads.SendMessage("Start");
utils.ShowBanner();
utils.CallShowRewardedVideo();
// The native side calls the handler back by name.
ads.SendMessage("OnVideoRewarded");
Console.WriteLine("GlobalScript.bLookedRewardedAd: " + GlobalScript.bLookedRewardedAd);

Console.WriteLine("== Disabler");
GameObject sign = new GameObject("Sign");
Renderer signRenderer = sign.AddComponent<Renderer>();
sign.AddComponent<Disabler>();
sign.SendMessage("Awake");
// The Disabler tests expect False here.
Console.WriteLine("Sign shown: " + signRenderer.enabled);

Console.WriteLine("== Fragments_old: a vehicle hits a rock at (25, 0)");
GameObject rock = new GameObject("Rock");
// The clones are placed around this position, within 2 on x and 1 on y in the tests.
rock.transform.position = new Vector3(5f, 2f, 0f);
GameObject pieceA = new GameObject("PieceA");
pieceA.AddComponent<Rigidbody2D>();
GameObject pieceB = new GameObject("PieceB");
pieceB.AddComponent<Rigidbody2D>();
rock.AddComponent<Fragments_old>().iFragments = new GameObject[] { pieceA, pieceB };
GameObject car = new GameObject("Car");
// Only Vehicle or Wheel tags shatter the rock in the tests. At speed 25, above the 18.5 the tests
// use, eight clones are expected.
car.tag = "Vehicle";
rock.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = new Vector2(25f, 0f), gameObject = car });
int fragments = 0;
// Only active objects are searched, and clones carry the "(Clone)" suffix, so the two prefab
// pieces are never counted.
foreach (Rigidbody2D body in UnityEngine.Object.FindObjectsOfType<Rigidbody2D>())
{
    if (body.gameObject.name.EndsWith("(Clone)"))
    {
        fragments++;
    }
}
// Find skips inactive and removed objects, so null means the rock is gone.
Console.WriteLine(fragments + " fragments; the rock is " + (GameObject.Find("Rock") == null ? "inactive" : "still active"));

// Unity writes the prefs to disk when the application quits.
PlayerPrefs.Save();

void PrintLoadingScreen()
{
    Console.WriteLine("LoadingGrass " + Shown("LoadingGrass") + ", LoadingGrassEU " + Shown("LoadingGrassEU") + ", xForward " + Shown("xForward") + "; level loaded: " + Application.loadedLevel);
}

string Shown(string name)
{
    // Reads the Renderer's enabled flag, which tells shown from hidden without removing the
    // object.
    return GameObject.Find(name).GetComponent<Renderer>().enabled ? "shown" : "hidden";
}
