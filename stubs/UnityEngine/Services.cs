// Stand-in for Unity's SceneManager and for the ad service (UnityEngine.Advertisements): scenes
// load at the end of the frame; test ads are on hand once the service is initialized and showing
// one prints a line. Nothing is fetched.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.cenaPedida = Host.IndiceDe(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Host.cenaPedida = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { name = Host.ActiveSceneName, buildIndex = Host.cenaAtual };
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool iniciado;
        public static void Initialize(string gameId, bool testMode) => iniciado = true;
        public static bool IsReady(string placementId) => iniciado;
        public static void Show(string placementId) => Host.Device("[anúncio] " + placementId);
    }
}
