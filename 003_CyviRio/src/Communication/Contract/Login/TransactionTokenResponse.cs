/*
 * This is the response body of TransactionEndpoint.GetToken, carrying the single client token
 * string that the server's transaction token route returns.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Infractructure;
using CyviRio.Core.Comunication.Contract.Transaction;
using Refit;

namespace CyviRio.Communication.Contract.Login
{
    public class TransactionTokenResponse
    {
        public string ClientToken { get; set; }


    }

}
