/*
 * A MonoBehaviour subclass with no fields or behaviour.
 */
using UnityEngine;

namespace PC
{
    public class PCScreenshotManager : MonoBehaviour
    {
    }
}
