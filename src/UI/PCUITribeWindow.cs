/*
 * A MonoBehaviour subclass with an empty body.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUITribeWindow : MonoBehaviour
    {
    }
}
