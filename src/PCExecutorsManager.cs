/*
 * An empty ScriptableObject subclass with base-class state only.
 */
using UnityEngine;

namespace PC
{
    public class PCExecutorsManager : ScriptableObject
    {
    }
}
