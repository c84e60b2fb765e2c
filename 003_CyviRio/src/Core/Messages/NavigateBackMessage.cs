/*
 * Messenger message with no payload, signalling that a backward navigation is wanted.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class NavigateBackMessage : MvxMessage
    {
        public NavigateBackMessage(object sender) : base(sender)
        {
        }
    }
}
