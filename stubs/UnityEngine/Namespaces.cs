// A stand-in for Unity's engine: GalriTraUtils.cs imports these two namespaces and uses nothing
// in them, so each holds one empty type, only so that the import resolves.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
    }
}
