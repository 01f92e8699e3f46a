/*
 * An empty ScriptableObject; the program creates one named OnGameStarted for the core events list.
 */
using UnityEngine;

namespace VM
{
    public class VMEventVoid : ScriptableObject
    {
    }
}
