/*
 * The two kinds of user message: info or error.
 */
namespace AppCore.Messaging.Messages
{
    public enum UserMessageType
    {
        Info,
        Error
    }
}
