/*
 * A ScriptableObject subclass that declares no members.
 */
using UnityEngine;

namespace PC.Laws
{
    public class PCLawManager : ScriptableObject
    {
    }
}
