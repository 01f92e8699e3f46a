/*
 * A MonoBehaviour with an empty class body.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIClustersView : MonoBehaviour
    {
    }
}
