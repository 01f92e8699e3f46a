/*
 * An empty MonoBehaviour; the program queries the project container for it.
 */
using UnityEngine;

namespace PC
{
    public class PCUpdateController : MonoBehaviour
    {
    }
}
