/*
 * Fetches a payment client token and submits date purchases through the authenticated backend
 * client. Both purchase methods send the same PurchaseRequest and differ only in whether a nonce
 * or the current balance is named as the payment source. Results come back as a (success, message)
 * tuple, and any exception is logged and becomes (false, "").
 */
using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.Login;
using CyviRio.Core.Comunication.Contract.Transaction;
using Refit;
using System;
using System.Threading.Tasks;

namespace CyviRio.Communication.Service
{
    public class TransactionService : BaseAuthorizedService
    {
        /// <summary>
        /// Returns the ClientToken of the response, or null when the call throws, so callers see
        /// null instead of an exception.
        /// </summary>
        public async Task<string> GetToken()
        {
            var transactionApi = RestService.For<TransactionEndpoint>(httpClient);
            TransactionTokenResponse response;
            try
            {
                response = await transactionApi.GetToken();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }

            return response.ClientToken;
        }

        public async Task<Tuple<bool, string>> PurchaseWithNonce(string nonce, Guid dateId, decimal amount)
        {
            var transactionApi = RestService.For<TransactionEndpoint>(httpClient);
            try
            {
                // Pairs the nonce with fromCurrentBalance false; PurchaseFromBalance sends the
                // opposite pair with the same date id and amount.
                var responseMessage = await transactionApi.Purchase(new PurchaseRequest()
                {
                    payment_method_nonce = nonce,
                    AmountUSD = amount,
                    DateId = dateId,
                    fromCurrentBalance = false
                });
                // The success flag and messsage text are passed through exactly as the server
                // returned them.
                return new Tuple<bool, string>( responseMessage.success, responseMessage.messsage);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return new Tuple<bool, string>(false, "");
            }
        }

        public async Task<Tuple<bool, string>> PurchaseFromBalance(Guid dateId, decimal amount)
        {
            var transactionApi = RestService.For<TransactionEndpoint>(httpClient);
            try
            {
                // No nonce is sent here; fromCurrentBalance true is the only source named.
                var responseMessage = await transactionApi.Purchase(new PurchaseRequest()
                {
                    payment_method_nonce = null,
                    AmountUSD = amount,
                    DateId = dateId,
                    fromCurrentBalance = true
                });
                return new Tuple<bool, string>(responseMessage.success, responseMessage.messsage);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return new Tuple<bool, string>(false, "");
            }
        }
    }
}
