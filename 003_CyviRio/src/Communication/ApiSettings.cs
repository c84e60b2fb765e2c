using System;

namespace CyviRio.Communication
{
	/// <summary>
	/// AuthenticatedHttpClientHandler sends ApiVersion with every request. The backend and graph
	/// addresses can be pointed elsewhere, e.g. at this machine, by the CYVIRIO_API_URL and
	/// CYVIRIO_FACEBOOK_API_URL environment variables.
	/// </summary>
	public class ApiSettings
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("CYVIRIO_API_URL") ?? "https://api.dating-service.example";
		public const string ApiVersion = "2.0.0";
		public const string PrivacyPolicyUrl = "https://www.dating-service.example/privacy";
        public static readonly string FacebookApiUrl = Environment.GetEnvironmentVariable("CYVIRIO_FACEBOOK_API_URL") ?? "https://graph.facebook.com/v2.10";
	}
}
