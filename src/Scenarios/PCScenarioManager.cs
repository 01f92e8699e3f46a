/*
 * A ScriptableObject type whose body declares nothing.
 */
using UnityEngine;

namespace PC.Scenarios
{
    public class PCScenarioManager : ScriptableObject
    {
    }
}
