/*
 * A ScriptableObject subclass with an empty class body.
 */
using UnityEngine;

namespace PC
{
    public class PCUsageSlotsManager : ScriptableObject
    {
    }
}
