/*
 * A MonoBehaviour type that declares nothing of its own.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUITribesInfoAndRelationsView : MonoBehaviour
    {
    }
}
