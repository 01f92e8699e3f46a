/*
 * A MonoBehaviour subclass with no fields or methods.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBuildingsToolbarView : MonoBehaviour
    {
    }
}
