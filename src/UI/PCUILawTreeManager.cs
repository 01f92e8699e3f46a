/*
 * A MonoBehaviour subclass with no members.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUILawTreeManager : MonoBehaviour
    {
    }
}
