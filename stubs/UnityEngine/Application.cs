// Stand-in for the Unity engine (UnityEngine), not Unity's code: level loading, the data folder,
// links and quitting (reported to the host through Engine.Print), and Debug.Log.
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Folder of the record files; the host sets it (Engine.Reset leaves it).</summary>
        public static string persistentDataPath { get; set; } = ".";

        public static string loadedLevelName => Engine.Level_Name;

        /// <summary>At the end of this frame: drops the scene (but DontDestroyOnLoad objects) and lays out the named one.</summary>
        public static void LoadLevel(string name) => Engine.Request_Level(name);

        public static void OpenURL(string url) => Engine.Print("OpenURL " + url);

        public static void Quit()
        {
            Engine.Print("Quit");
            Engine.Quit_Requested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
    }
}
