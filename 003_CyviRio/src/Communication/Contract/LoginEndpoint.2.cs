using System.Threading.Tasks;
using Refit;
using CyviRio.Communication.Contract.Login;

namespace CyviRio.Communication.Contract
{
    public interface LoginEndpoint
    {
        /// <summary>
        /// Sends the Facebook login request to the server's login path and returns the server's
        /// response.
        /// </summary>
        [Post("/.auth/login/facebook")]
        Task<LoginResponse> LoginFacebook([Body(BodySerializationMethod.Json)] LoginFacebookRequest request);
    }
}
