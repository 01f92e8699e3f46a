/*
 * A MonoBehaviour type with no members of its own.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIEventShowQuestsView : MonoBehaviour
    {
    }
}
