/*
 * Declares a ScriptableObject type with an empty body.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenManager : ScriptableObject
    {
    }
}
