/*
 * A MonoBehaviour that declares no fields or methods.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIRegionNavigationController : MonoBehaviour
    {
    }
}
