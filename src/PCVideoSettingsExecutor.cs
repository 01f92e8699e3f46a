/*
 * A MonoBehaviour subclass declaring no fields or methods.
 */
using UnityEngine;

namespace PC
{
    public class PCVideoSettingsExecutor : MonoBehaviour
    {
    }
}
