/*
 * A MonoBehaviour subclass that adds no fields or behaviour to its component.
 */
using UnityEngine;

namespace PC.Achievements
{
    public class PCAchievementsManager : MonoBehaviour
    {
    }
}
