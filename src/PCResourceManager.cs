/*
 * A ScriptableObject type with nothing beyond its base.
 */
using UnityEngine;

namespace PC
{
    public class PCResourceManager : ScriptableObject
    {
    }
}
