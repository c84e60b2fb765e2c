/*
 * Sends a push registration id to the backend through the authenticated client; failures are only
 * logged, so the caller gets no sign of them.
 */
using CyviRio.Communication.Contract;
using Refit;
using System;
using System.Threading.Tasks;

namespace CyviRio.Communication.Service
{
    public class UserService : BaseAuthorizedService
    {
        public async Task RegisterPush(String registrationId)
        {
            var userApi = RestService.For<UserEndpoint>(httpClient);
            try
            {
                await userApi.RegisterPush(new RegisterPushRequest {registrationId = registrationId});
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
