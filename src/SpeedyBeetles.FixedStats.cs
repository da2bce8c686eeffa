/*
 * Loads the beetle body prefab when the plugin wakes and raises its base move and attack speeds.
 */
using BepInEx;
using RoR2;
using UnityEngine;

namespace Syvitec
{
    public partial class SpeedyBeetles : BaseUnityPlugin
    {
        public void Awake()
        {
            // The path must resolve to a prefab carrying a CharacterBody, or the lines below fail.
            beetlePrefab = Resources.Load<GameObject>("Prefabs/CharacterBodies/BeetleBody");
            var beetleBody = beetlePrefab.GetComponent<CharacterBody>();
            // Changing the prefab's component sets the starting values that beetles instantiated
            // from it afterwards copy.
            beetleBody.baseMoveSpeed = 9.5f;
            beetleBody.baseAttackSpeed = 2.0f;
        }
    }
}
