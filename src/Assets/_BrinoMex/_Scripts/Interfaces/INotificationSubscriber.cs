/// <summary>
/// Receives a notification type and its payload, both passed untyped as object.
/// </summary>
public interface INotificationSubscriber
{
    void GetNotification(object eNotificationType, object data);
}
