/*
 * An empty ScriptableObject that implements the memberless INotificationManager interface.
 */
using UnityEngine;

namespace PC.Notifications
{
    public class PCNotificationManager : ScriptableObject, INotificationManager
    {
    }
}
