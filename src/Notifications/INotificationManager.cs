/*
 * An interface with no members, implemented by the notification ScriptableObject.
 */
namespace PC.Notifications
{
    public interface INotificationManager
    {
    }
}
