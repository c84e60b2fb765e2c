namespace CyviRio.Communication
{
	/// <summary>
	/// ApiVersion must match the "2.0.0" literal sent by AuthenticatedHttpClientHandler, which does
	/// not read this constant.
	/// </summary>
	public class ApiSettings
	{
		public const string Url = "https://api.dating-service.example";
		public const string ApiVersion = "2.0.0";
		public const string PrivacyPolicyUrl = "https://www.dating-service.example/privacy";
        public const string FacebookApiUrl = "https://graph.facebook.com/v2.10";
	}
}
