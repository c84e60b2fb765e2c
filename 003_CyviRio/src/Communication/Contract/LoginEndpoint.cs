/*
 * This Refit interface posts a Facebook access token as JSON to the login route and returns the
 * authentication response.
 */
using CyviRio.Communication.Contract.Login;
using Refit;
using System.Threading.Tasks;

namespace CyviRio.Communication.Contract
{
    public interface LoginEndpoint
    {
        [Post("/.auth/login/facebook")]
        Task<LoginResponse> LoginFacebook([Body(BodySerializationMethod.Json)] LoginFacebookRequest request);
    }
}
