using System.Threading.Tasks;
using Refit;

using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract
{
	/// <summary>
	/// Registers this device for push messages with the server.
	/// </summary>
	public interface UserEndpoint
	{
		[Post ("/api/registerpush/")]
		Task RegisterPush([Body] RegisterPushRequest request);
	}
}
