// A plain stand-in for Unity's scene loading: it records the scene asked for.
namespace UnityEngine.SceneManagement;

public enum LoadSceneMode
{
    Single
}

public static class SceneManager
{
    public static string requested;

    public static void LoadScene(string sceneName, LoadSceneMode mode) => requested = sceneName;
}
