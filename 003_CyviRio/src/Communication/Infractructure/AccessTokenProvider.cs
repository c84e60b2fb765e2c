/*
 * Keeps one access token in a static field, so every instance reads and writes the same value;
 * GetToken returns it as a completed task.
 */
using System.Threading.Tasks;

namespace CyviRio.Communication.Infractructure
{
	public class AccessTokenProvider
	{
        private static string _accessToken;

        public string AccessToken
        {
            get
            {
                return _accessToken;
            }
            set
            {
                _accessToken = value;
            }
        }

        public Task<string> GetToken()
		{
			return Task.FromResult(AccessToken);
		}
    }
}
