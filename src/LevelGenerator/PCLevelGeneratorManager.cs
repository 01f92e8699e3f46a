/*
 * A ScriptableObject type with an empty body and base-class state only.
 */
using UnityEngine;

namespace PC.LevelGenerator
{
    public class PCLevelGeneratorManager : ScriptableObject
    {
    }
}
