/*
 * Builds a bare beetle object with a CharacterBody, registers it under the beetle body path, runs
 * SpeedyBeetles.Awake, then prints the body's speeds and each listed elite.
 */
#:project src/SpeedyBeetles.csproj
using R2API;
using RoR2;
using Syvitec;
using UnityEngine;

// The game's beetle prefab, then the loader's part.
var beetle = new GameObject();
var body = beetle.AddComponent<CharacterBody>();
Resources.Assets["Prefabs/CharacterBodies/BeetleBody"] = beetle;
new SpeedyBeetles().Awake();

Console.WriteLine($"Beetle move speed {body.baseMoveSpeed}, attack speed {body.baseAttackSpeed}");
foreach (var elite in EliteAPI.Elites)
    Console.WriteLine($"Elite {elite.EliteDef.modifierToken}: {elite.EliteDef.eliteEquipmentIndex}, tier {elite.Tier}");
