// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        private object component;

        public T AddComponent<T>() where T : new()
        {
            component = new T();
            return (T)component;
        }

        public T GetComponent<T>()
        {
            return (T)component;
        }
    }

    public static class Resources
    {
        public static Dictionary<string, object> Assets = new Dictionary<string, object>();

        public static T Load<T>(string path)
        {
            // A path that is not registered throws here, unlike Unity, which returns null.
            return (T)Assets[path];
        }
    }

    public struct Color
    {
        public static Color yellow;
    }
}
