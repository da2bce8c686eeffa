// Stand-in for R2API.
using System;
using System.Collections.Generic;
using RoR2;

namespace R2API.Utils
{
    public class R2APISubmoduleDependency : Attribute
    {
        public R2APISubmoduleDependency(params string[] submodules)
        {
        }
    }
}

namespace R2API
{
    public class CustomElite
    {
        public EliteDef EliteDef;
        public int Tier;

        public CustomElite(EliteDef eliteDef, int tier)
        {
            EliteDef = eliteDef;
            Tier = tier;
        }
    }

    public static class EliteAPI
    {
        public static List<CustomElite> Elites = new List<CustomElite>();

        public static void Add(CustomElite elite)
        {
            Elites.Add(elite);
        }
    }
}
