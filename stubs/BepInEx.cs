// Stand-in for the BepInEx loader, with a working ConfigFile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency
        }

        public BepInDependency(string guid, DependencyFlags flags)
        {
        }
    }

    public static class Paths
    {
        /// <summary>
        /// A plain settable field in this stub, whereas BepInEx exposes ConfigPath as a property
        /// that only the loader sets.
        /// </summary>
        public static string ConfigPath = "BepInEx/config";
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        private string path;
        private bool saveOnBind;
        private Dictionary<string, string> saved = new Dictionary<string, string>();
        private List<string[]> bound = new List<string[]>();

        public ConfigFile(string configPath, bool saveOnInit)
        {
            path = configPath;
            saveOnBind = saveOnInit;
            string section = "";
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string[] pair = line.Split(new[] { '=' }, 2);
                if (line.StartsWith("["))
                    section = line.Trim('[', ']', ' ');
                else if (pair.Length == 2 && !line.StartsWith("#"))
                    saved[section + "/" + pair[0].Trim()] = pair[1].Trim();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            if (saved.TryGetValue(section + "/" + key, out string value))
                entry.Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            // Each bind writes only its description and key = value, without the setting type and
            // default value lines that BepInEx adds.
            bound.Add(new[] { section, "## " + description.Replace("\n", "\n## ") + "\n" + key + " = " + Convert.ToString(entry.Value, CultureInfo.InvariantCulture) });
            if (saveOnBind)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, bound.GroupBy(b => b[0]).Select(g => "[" + g.Key + "]\n" + string.Join("\n\n", g.Select(b => b[1])) + "\n"));
            }
            return entry;
        }
    }
}
