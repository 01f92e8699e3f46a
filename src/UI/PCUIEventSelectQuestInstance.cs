/*
 * An empty MonoBehaviour type.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIEventSelectQuestInstance : MonoBehaviour
    {
    }
}
