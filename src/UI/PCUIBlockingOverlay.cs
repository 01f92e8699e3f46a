/*
 * A MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBlockingOverlay : MonoBehaviour
    {
    }
}
