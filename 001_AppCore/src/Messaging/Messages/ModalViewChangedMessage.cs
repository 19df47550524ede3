using MvvmCross.Plugins.Messenger;

namespace AppCore.Messaging.Messages
{
    /// <summary>
    /// Published by the presenter when a modal view starts or ends; blocking modals (a loading
    /// indicator) are told apart from the others.
    /// </summary>
    public class ModalViewChangedMessage : MvxMessage
    {
        public ModalViewChangedMessage(object sender, bool isBlocking, bool isStarted) : base(sender)
        {
            IsBlocking = isBlocking;
            IsStarted = isStarted;
        }

        public bool IsBlocking { get; }
        public bool IsStarted { get; }
    }
}
