using MvvmCross.Plugins.Messenger;

namespace AppCore.Messaging.Messages
{
    /// <summary>
    /// Asks the presenter to close every modal view that is open.
    /// </summary>
    public class ClearModalStackMessage : MvxMessage
    {
        public ClearModalStackMessage(object sender) : base(sender)
        {
        }
    }
}
