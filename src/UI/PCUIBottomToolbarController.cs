/*
 * A MonoBehaviour type adding nothing to its base.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBottomToolbarController : MonoBehaviour
    {
    }
}
