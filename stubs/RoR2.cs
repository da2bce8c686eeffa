// Stand-in for the game's own types.
using UnityEngine;

namespace RoR2
{
    public class CharacterBody : MonoBehaviour
    {
        public float baseMoveSpeed;
        public float baseAttackSpeed;
    }

    public enum EquipmentIndex
    {
        AffixYellow
    }

    public class EliteDef
    {
        public string name;
        public EquipmentIndex eliteEquipmentIndex;
        public Color color;
        public string modifierToken;
    }
}
