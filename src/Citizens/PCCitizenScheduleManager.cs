/*
 * A ScriptableObject type that introduces no fields, properties or methods.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenScheduleManager : ScriptableObject
    {
    }
}
