/*
 * A MonoBehaviour subclass adding nothing to its base.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUITechTreeManager : MonoBehaviour
    {
    }
}
