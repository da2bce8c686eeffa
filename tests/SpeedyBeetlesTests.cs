/*
 * Each test sends the config folder to a new temporary directory and can write a saved
 * SpeedyBeetles.cfg there first. It then registers a fresh beetle prefab, clears the shared elite
 * list and runs Awake, before checking the body's speeds, the written file and the elites.
 */
using System.IO;
using BepInEx;
using R2API;
using RoR2;
using Syvitec;
using UnityEngine;
using Xunit;

public class SpeedyBeetlesTests
{
    private static CharacterBody Start(string saved)
    {
        Paths.ConfigPath = Directory.CreateTempSubdirectory().FullName;
        if (saved != null)
            File.WriteAllText(Paths.ConfigPath + "/SpeedyBeetles.cfg", saved);
        var beetle = new GameObject();
        Resources.Assets["Prefabs/CharacterBodies/BeetleBody"] = beetle;
        // EliteAPI.Elites is static and is shared across tests, so without this an elite from an
        // earlier run would break the single and count checks.
        EliteAPI.Elites.Clear();
        var body = beetle.AddComponent<CharacterBody>();
        new SpeedyBeetles().Awake();
        return body;
    }

    [Fact]
    public void FirstStartSavesDefaultsAndAddsTheElite()
    {
        var body = Start(null);
        // The expected text follows the stub ConfigFile's layout: the section header, the
        // description behind "## ", then key = value.
        Assert.Contains("[Beetle Buffs]\n## Makes them go FAST!!!!!!!!!\nBeetle base movespeed = 10.5\n", File.ReadAllText(Paths.ConfigPath + "/SpeedyBeetles.cfg"));
        Assert.Equal((10.5f, 2f), (body.baseMoveSpeed, body.baseAttackSpeed));
        var elite = Assert.Single(EliteAPI.Elites);
        Assert.Equal((EquipmentIndex.AffixYellow, 1), (elite.EliteDef.eliteEquipmentIndex, elite.Tier));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SavedSettingsApplyOnlyWhenConfigIsAllowed(bool allow)
    {
        // The bool becomes "True" or "False" in the file. The test expects the saved speeds of 20
        // and 3.5, and no elite, only when the setting is true; when it is false, the defaults of
        // 10.5 and 2 stay and the elite is added.
        var body = Start("[Allow Config]\nAllow config = " + allow + "\n[Beetle Buffs]\nBeetle base movespeed = 20\n"
            + "Beetle base attackspeed = 3.5\n[Frenzied Elites]\nEnable Frenzied Elites = false");
        Assert.Equal(allow ? (20f, 3.5f) : (10.5f, 2f), (body.baseMoveSpeed, body.baseAttackSpeed));
        Assert.Equal(allow ? 0 : 1, EliteAPI.Elites.Count);
    }
}
