/*
 * An empty ScriptableObject type with inherited state only.
 */
using UnityEngine;

namespace PC.ContentUnit
{
    public class PCContentUnitManager : ScriptableObject
    {
    }
}
