/*
 * A ScriptableObject subclass that declares nothing further.
 */
using UnityEngine;

namespace PC.ContentLock
{
    public class PCContentLockManager : ScriptableObject
    {
    }
}
