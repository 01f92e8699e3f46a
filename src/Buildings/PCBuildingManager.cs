/*
 * A ScriptableObject subclass with no fields, properties or methods.
 */
using UnityEngine;

namespace PC.Buildings
{
    public class PCBuildingManager : ScriptableObject
    {
    }
}
