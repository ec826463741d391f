// The stand-in's parts of Unity's UI and SceneManagement modules, as in UnityEngine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        // host/ registers how each scene is built; objects are the loaded scene's.
        public static Dictionary<string, Action> builders = new();
        public static List<GameObject> objects = new();
        static string active;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string name)
        {
            active = name;
            objects.Clear();
            builders[name]();
            foreach (var o in objects) o.SendMessage("Start");
        }
    }
}
