using System.Threading.Tasks;
using Refit;

using CyviRio.Communication.Contract.Login;
using CyviRio.Core.Comunication.Contract.Transaction;

namespace CyviRio.Communication.Contract
{
	/// <summary>
	/// Refit interface for purchases: a token is fetched first, then a purchase is posted.
	/// </summary>
	public interface TransactionEndpoint
	{
		[Get ("/api/transaction/token")] 
		Task<TransactionTokenResponse> GetToken ();

		[Post ("/api/transaction/purchase")] 
		Task<PurchaseResponse> Purchase ([Body] PurchaseRequest request);
	}
}
