/*
 * Declares an empty asset class with no fields or methods.
 */
using UnityEngine;

namespace VM
{
    public class VMSerializationAssetDatabase : ScriptableObject
    {
    }
}
