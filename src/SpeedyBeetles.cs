/*
 * Reads options from the plugin's own config file at startup, then sets the beetle body prefab's
 * base move and attack speed and, depending on those options, registers an extra elite type
 * through EliteAPI. All work happens once in Awake. The entries must be bound before the prefab is
 * changed, because their values decide the speeds and whether the elite is added.
 */
using Path = System.IO.Path;
using BepInEx;
using RoR2;
using R2API.Utils;
using R2API;
using UnityEngine;
using BepInEx.Configuration;

namespace Syvitec
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.Syvitec.SpeedyBeetles", "SpeedyBeetles", "1.0.5")]
    [R2APISubmoduleDependency(nameof(EliteAPI))]
    public partial class SpeedyBeetles : BaseUnityPlugin
    {
        private static ConfigFile CustomConfigFile { get; set; }
        /// <summary>
        /// Master switch: while false, the two speed entries and the elite toggle are ignored.
        /// </summary>
        public static ConfigEntry<bool> EnableConfig { get; set; }
        public static ConfigEntry<float> BeetleBaseMoveSpeed { get; set; }
        public static ConfigEntry<float> BeetleBaseAtkSpeed { get; set; }
        public static ConfigEntry<bool> EnableFrenziedElites { get; set; }

        public GameObject beetlePrefab;

        public void Awake()
        {
            // Passing true saves the file at once, so the entries appear with their defaults on
            // first run.
            CustomConfigFile = new ConfigFile(Path.Combine(Paths.ConfigPath, "SpeedyBeetles.cfg"), true);
            EnableConfig = CustomConfigFile.Bind("Allow Config", "Allow config", false, "Turn this on to enable config options. Please keep in mind that it was not within my design intentions to play this way. \nIf you have any issues or feedback on my mod balance, please feel free to send in feedback with the contact info in the README or Thunderstore description.");
            BeetleBaseMoveSpeed = CustomConfigFile.Bind("Beetle Buffs", "Beetle base movespeed", 10.5f, "Makes them go FAST!!!!!!!!!");
            BeetleBaseAtkSpeed = CustomConfigFile.Bind("Beetle Buffs", "Beetle base attackspeed", 2f, "Makes them ANGRY");
            EnableFrenziedElites = CustomConfigFile.Bind("Frenzied Elites", "Enable Frenzied Elites", true, "Tick this if you want frenzied elites to spawn. I didnt make them and thus have no control over their values.");
            beetlePrefab = Resources.Load<GameObject>("Prefabs/CharacterBodies/BeetleBody");
            
            // Changing the prefab's component affects every beetle spawned from it afterwards.
            CharacterBody beetleBody = beetlePrefab.GetComponent<CharacterBody>();
            // With the switch off, a file value such as 20 is ignored and 10.5 is used, the same
            // as the bound default.
            beetleBody.baseMoveSpeed = EnableConfig.Value? BeetleBaseMoveSpeed.Value : 10.5f;
            beetleBody.baseAttackSpeed = EnableConfig.Value? BeetleBaseAtkSpeed.Value : 2f;
            // This reduces to "switch off or toggle on", so with the switch off the elite is added
            // even if the toggle reads false.
            if (!EnableConfig.Value || (EnableConfig.Value && EnableFrenziedElites.Value))
                AddFrenziedElites();
        }

        private void AddFrenziedElites()
        {
            // The elite is tied to an existing equipment affix and tinted yellow.
            var frenziedElite = new EliteDef
            {
                name = "frenziedElite",
                eliteEquipmentIndex = EquipmentIndex.AffixYellow,
                color = Color.yellow,
                modifierToken = "Frenzied"
            };

            var customElite = new CustomElite(frenziedElite, 1);
            EliteAPI.Add(customElite);
        }
    }
}
