using CyviRio.Communication.Contract.Login;
using Refit;
using System.Threading.Tasks;

namespace CyviRio.Communication.Contract
{
    /// <summary>
    /// Refit generates the client from these attributes. This call exchanges a social network token
    /// for the app's own authentication token.
    /// </summary>
    public interface LoginEndpoint
    {
        [Post("/api/login/facebook")]
        Task<LoginResponse> LoginFacebook(LoginFacebookRequest request);
    }
}
