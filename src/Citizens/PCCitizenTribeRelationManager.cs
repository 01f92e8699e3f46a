/*
 * An empty ScriptableObject subclass carrying only inherited state.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenTribeRelationManager : ScriptableObject
    {
    }
}
