using System.Windows.Input;
using MvvmCross.Plugins.Messenger;

namespace AppCore.Messaging.Messages
{
    /// <summary>
    /// Published by a view model when a command has finished; Command tells which one.
    /// </summary>
    public class CommandFinishedMessage : MvxMessage
    {
        public CommandFinishedMessage(object sender, ICommand command) : base(sender)
        {
            Command = command;
        }

        public ICommand Command { get; }
    }
}
