/*
 * Messenger message with no payload, signalling a request to log in with Facebook.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class LoginToFacebookMessage : MvxMessage
    {
        public LoginToFacebookMessage(object sender) : base(sender)
        {
        }
    }
}
