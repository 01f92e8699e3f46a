/*
 * Declares a ScriptableObject type with no fields, properties or methods.
 */
using UnityEngine;

namespace PC.Actors
{
    public class PCActorsManager : ScriptableObject
    {
    }
}
