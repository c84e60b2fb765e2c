/*
 * Messenger message with no payload, announcing that a payment was accepted.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class PaymentAcceptedMessage : MvxMessage
    {
        public PaymentAcceptedMessage(object sender) : base(sender)
        {
        }
    }
}
