/*
 * Declares an empty component class with no fields or methods.
 */
using UnityEngine;

namespace PC.WorldView
{
    public class PCCitizensViewController : MonoBehaviour
    {
    }
}
