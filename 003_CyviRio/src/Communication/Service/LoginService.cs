/*
 * Exchanges a Facebook access token for a backend authentication token and stores it in the static
 * token the authenticated HttpClients read.
 */
using System;
using System.Threading.Tasks;
using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.Login;
using Refit;
using CyviRio.Communication.Infractructure;

namespace CyviRio.Communication.Service
{
    public class LoginService
    {
        private AccessTokenProvider accessTokenProvider = new AccessTokenProvider();

        public async Task<bool> LoginFacebook(string facebookAccessToken)
        {
            // Built on a plain Refit client, without the authenticated handler, so no auth headers
            // or logging are added.
            var loginApi = RestService.For<LoginEndpoint>(ApiSettings.Url);
            LoginResponse response;
            try
            {
                response = await loginApi.LoginFacebook(new LoginFacebookRequest { access_token = facebookAccessToken });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }

            // A null response or token counts as failure and leaves the stored token unchanged.
            if (response?.AuthenticationToken != null)
            {
                Console.WriteLine("login azure success");
                accessTokenProvider.AccessToken = response.AuthenticationToken;
                return true;
            }

            return false;
        }
    }
}
