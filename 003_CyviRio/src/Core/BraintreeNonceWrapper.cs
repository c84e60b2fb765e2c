/*
 * Groups a payment nonce string with its provider and its name, icon-name and description text
 * fields.
 */
namespace CyviRio.Core
{
    public class BraintreeNonceWrapper
    {
        public string Nonce;
        public PaymentNonceProvider NonceProvider;
        public string PaymentName;
        public string PaymentIconName;
        public string PaymentAdditionalDesc;
    }
}
