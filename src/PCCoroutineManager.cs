/*
 * A ScriptableObject subclass with no fields or methods.
 */
using UnityEngine;

namespace PC
{
    public class PCCoroutineManager : ScriptableObject
    {
    }
}
