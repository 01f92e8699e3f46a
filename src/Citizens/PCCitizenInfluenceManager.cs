/*
 * An empty ScriptableObject type with only base-class state.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenInfluenceManager : ScriptableObject
    {
    }
}
