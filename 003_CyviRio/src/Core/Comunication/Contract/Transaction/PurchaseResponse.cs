/*
 * Plain result of a purchase: a success flag and a message.
 */
namespace CyviRio.Core.Comunication.Contract.Transaction
{
    public class PurchaseResponse
    {
        public bool success;
        public string messsage;
    }
}
