/*
 * Messenger message announcing a profile change. The constructor never sets IsComplete, so it
 * stays false unless assigned afterwards.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class ProfileChangedMessage : MvxMessage
    {
        public bool IsComplete;

        public ProfileChangedMessage(object sender) : base(sender)
        {
        }
    }
}
