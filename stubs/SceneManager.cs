// Stand-in for the engine's scene management (UnityEngine.SceneManagement): plain, not the engine.
// Loading makes the scene active at once; Engine.Frame drops the objects of the scene left behind at
// the end of that frame, and the host builds the new scene's objects.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal readonly int handle;
        public string name { get; }

        internal Scene(int handle, string name) { this.handle = handle; this.name = name; }

        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => handle;
    }

    public static class SceneManager
    {
        static int count;
        static Scene active;
        internal static bool loading;

        public static void LoadScene(string sceneName)
        {
            active = new Scene(++count, sceneName);
            loading = true;
        }

        public static Scene GetActiveScene() => active;

        /// <summary>Only the active scene is loaded; any other name gives an invalid scene.</summary>
        public static Scene GetSceneByName(string name) => active.name == name ? active : default;
    }
}
