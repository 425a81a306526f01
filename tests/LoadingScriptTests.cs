/*
 * Checks the loading screen's consent step. The constructor builds the three renderers and the
 * forward button area, then sends Awake. Each test sends Start and, through Tap, feeds one frame's
 * touches to a single OnGUI call. Shown reads the enabled flags of LoadingGrass, LoadingGrassEU
 * and xForward, in that order. A stored iLoadingGrassGDPR key is expected to skip the wait and
 * load level 1 at once.
 */
using UnityEngine;
using Xunit;

public class LoadingScriptTests : SceneTest
{
    /// <summary>
    /// Lies inside the button's inset, which spans x 1700 to 1880 and y 40 to 220.
    /// </summary>
    private static readonly Vector2 onButton = new Vector2(1790f, 130f);
    private readonly GameObject loading;

    public LoadingScriptTests()
    {
        new GameObject("LoadingGrass").AddComponent<Renderer>();
        new GameObject("LoadingGrassEU").AddComponent<Renderer>();
        new GameObject("xForward").AddComponent<Renderer>();
        new GameObject("xForwardBig").AddComponent<GUITexture>().pixelInset = new Rect(1700f, 40f, 180f, 180f);
        loading = WithScript<LoadingScript>("Loading");
        loading.SendMessage("Awake");
    }

    private static bool[] Shown()
    {
        return new[] { Renderer("LoadingGrass"), Renderer("LoadingGrassEU"), Renderer("xForward") };
    }

    private static bool Renderer(string name)
    {
        return GameObject.Find(name).GetComponent<Renderer>().enabled;
    }

    private void Tap(params Touch[] touches)
    {
        Input.touches = touches;
        loading.SendMessage("OnGUI");
    }

    [Fact]
    public void FirstLaunchWaitsForATapOnTheButton()
    {
        loading.SendMessage("Start");
        Assert.Equal(new[] { false, true, true }, Shown());
        // -1 is SleepTimeout.NeverSleep.
        Assert.Equal(-1, Screen.sleepTimeout);

        // A Began touch off the button, then an Ended touch on it: neither may accept.
        Tap(new Touch { phase = TouchPhase.Began, position = new Vector2(100f, 130f) });
        Tap(new Touch { phase = TouchPhase.Ended, position = onButton });
        Assert.Equal(new[] { false, true, true }, Shown());
        // -1 means LoadLevel has not run.
        Assert.Equal(-1, Application.loadedLevel);
        Assert.False(PlayerPrefs.HasKey("iLoadingGrassGDPR"));

        Tap(new Touch { phase = TouchPhase.Began, position = onButton });
        // Acceptance shows LoadingGrass and hides LoadingGrassEU and the forward button.
        Assert.Equal(new[] { true, false, false }, Shown());
        Assert.True(PlayerPrefs.HasKey("iLoadingGrassGDPR"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SecondFingerTapOnTheButtonAccepts()
    {
        loading.SendMessage("Start");
        // The first finger rests off the button and the second begins on it, so acceptance must
        // not depend on the first touch alone.
        Tap(new Touch { phase = TouchPhase.Stationary, position = new Vector2(100f, 130f) }, new Touch { phase = TouchPhase.Began, position = onButton });
        Assert.Equal(new[] { true, false, false }, Shown());
        Assert.True(PlayerPrefs.HasKey("iLoadingGrassGDPR"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StoredConsentLoadsTheMenuAtOnce()
    {
        // The key is stored before Start, as if an earlier run had saved consent.
        PlayerPrefs.SetInt("iLoadingGrassGDPR", 1);
        loading.SendMessage("Start");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(new[] { true, false, false }, Shown());
    }
}
