/*
 * A MonoBehaviour subclass declaring no fields or behaviour.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIEventShowQuestInstanceView : MonoBehaviour
    {
    }
}
