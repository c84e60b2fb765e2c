/*
 * This is the Refit client for the transaction routes: it fetches a client token and posts a
 * purchase request.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Contract.Login;
using CyviRio.Core.Comunication.Contract.Transaction;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyviRio.Communication.Contract
{
    public interface TransactionEndpoint
    {
		[Get ("/api/transaction/token")] 
		Task<TransactionTokenResponse> GetToken ();

		/// <summary>
		/// Refit serializes the request object as the JSON body and deserializes the reply into
		/// PurchaseResponse.
		/// </summary>
		[Post ("/api/transaction/purchase")] 
		Task<PurchaseResponse> Purchase ([Body] PurchaseRequest request);
    }

}
