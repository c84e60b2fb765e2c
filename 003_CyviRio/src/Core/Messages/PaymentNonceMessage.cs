/*
 * Messenger message carrying the wrapped payment nonce from the payment step to its subscribers.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class PaymentNonceMessage : MvxMessage
    {
        public BraintreeNonceWrapper Nonce;

        public PaymentNonceMessage(object sender, BraintreeNonceWrapper nonce) : base(sender)
        {
            Nonce = nonce;
        }
    }
}
