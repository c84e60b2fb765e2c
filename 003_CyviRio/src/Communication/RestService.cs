using System.Net.Http;
using Refit;

namespace CyviRio
{
    /// <summary>
    /// Refit's RestService with the wire format the contracts are written for: declared member
    /// names, public fields and numeric enums (Newtonsoft.Json). Being declared in the CyviRio
    /// namespace, it is the RestService that the code under CyviRio finds before the one that
    /// `using Refit;` imports.
    /// </summary>
    public static class RestService
    {
        private static readonly RefitSettings Settings = new RefitSettings(new NewtonsoftJsonContentSerializer());

        public static T For<T>(HttpClient client) => Refit.RestService.For<T>(client, Settings);

        public static T For<T>(string hostUrl) => Refit.RestService.For<T>(hostUrl, Settings);
    }
}
