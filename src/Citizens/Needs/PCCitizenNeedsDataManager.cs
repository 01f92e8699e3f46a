/*
 * A ScriptableObject subclass declaring no fields or methods.
 */
using UnityEngine;

namespace PC.Citizens.Needs
{
    public class PCCitizenNeedsDataManager : ScriptableObject
    {
    }
}
