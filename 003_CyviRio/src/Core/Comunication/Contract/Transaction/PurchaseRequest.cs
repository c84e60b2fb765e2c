/*
 * Plain field bag for a purchase: payment nonce, date id, USD amount and balance flag.
 */
using System;
namespace CyviRio.Core.Comunication.Contract.Transaction
{
    public class PurchaseRequest
    {
        public string payment_method_nonce;
        public Guid DateId;
        public decimal AmountUSD;
        public bool fromCurrentBalance;
    }
}
