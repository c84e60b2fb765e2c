using CyviRio.Communication.Contract.Wellalix.Server.API;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Contract.Login;
using CyviRio.Core.Comunication.Contract.Transaction;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyviRio.Communication.Contract
{
    /// <summary>
    /// The payment flow is to call GetToken first, then send Purchase with the resulting nonce.
    /// </summary>
    public interface TransactionEndpoint
    {
       


        [Get("/api/v1/transaction/clientToken")]
        Task<TransactionTokenResponse> GetToken();

        [Post("/api/v1/transaction/purchase")]
        Task<PurchaseResponse> Purchase(PurchaseRequest request);
    }

}
