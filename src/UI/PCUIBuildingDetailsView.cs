/*
 * An empty MonoBehaviour; the program queries project for it around scene unloading.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBuildingDetailsView : MonoBehaviour
    {
    }
}
