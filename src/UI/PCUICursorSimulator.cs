/*
 * A MonoBehaviour subclass that introduces nothing further.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUICursorSimulator : MonoBehaviour
    {
    }
}
