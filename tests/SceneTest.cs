// Does Unity's part for each test: an empty scene, no prefs, no touches and no level loaded.
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
        {
            Object.Destroy(t.gameObject);
        }
        PlayerPrefs.DeleteAll();
        Input.touches = new Touch[0];
        Application.loadedLevel = -1;
        AndroidJavaObject.Calls.Clear();
    }

    protected static GameObject WithScript<T>(string name) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<T>();
        return gameObject;
    }
}
