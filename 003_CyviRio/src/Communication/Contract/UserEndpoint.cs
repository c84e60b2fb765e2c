/*
 * This Refit client has one route, which posts a RegisterPushRequest carrying the push
 * registration id. The returned Task yields no result.
 */
using Refit;
using System.Net.Http;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.Wellalix.Server.API;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract
{
    public interface UserEndpoint
    {
		[Post ("/api/registerpush/")]
		Task RegisterPush([Body] RegisterPushRequest request);
    }
}
