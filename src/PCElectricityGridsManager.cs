/*
 * A ScriptableObject type adding nothing to its base class.
 */
using UnityEngine;

namespace PC
{
    public class PCElectricityGridsManager : ScriptableObject
    {
    }
}
