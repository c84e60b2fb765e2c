/*
 * Messenger message that carries a payment token, asking subscribers to choose a payment method.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class ChoosePaymentMethodMessage : MvxMessage
    {
        public string Token;
        /// <summary>
        /// Defaults to false when the constructor argument is left out.
        /// </summary>
        public bool Silent;

        public ChoosePaymentMethodMessage(object sender, string token, bool silent = false) : base(sender)
        {
            Token = token;
            Silent = silent;
        }
    }
}
