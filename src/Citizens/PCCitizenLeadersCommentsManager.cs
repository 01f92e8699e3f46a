/*
 * A ScriptableObject subclass that adds no members.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenLeadersCommentsManager : ScriptableObject
    {
    }
}
