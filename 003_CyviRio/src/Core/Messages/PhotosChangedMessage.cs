/*
 * Messenger message with no payload, announcing that the user's photos changed.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class PhotosChangedMessage : MvxMessage
    {
        public PhotosChangedMessage(object sender) : base(sender)
        {
        }
    }
}
