/*
 * An empty ScriptableObject subclass with base-class state only.
 */
using UnityEngine;

namespace PC.SaveLoad
{
    public class PCSaveSlotsManager : ScriptableObject
    {
    }
}
