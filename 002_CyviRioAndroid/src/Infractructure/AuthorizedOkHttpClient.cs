/*
 * Builds OkHttp clients that add two headers to every request: an auth token from a newly created
 * AccessTokenProvider, and a fixed API version. Responses are cached on disk in the given folder.
 */
using Android.Content;
using CyviRio.Core.Infrastructure;
using Java.IO;
using Square.OkHttp;
using System;

namespace CyviRio.Android.Infractructure
{
    public class AuthorizedOkHttpClient
    {
        private File cacheFolder;
        /// <summary>
        /// 20971520 bytes is 20 × 1024 × 1024, a 20 MiB disk cache limit.
        /// </summary>
        private const int cacheMaxSize = 20971520;

        public AuthorizedOkHttpClient(File cacheFolder)
        {
            this.cacheFolder = cacheFolder;
        }

        /// <summary>
        /// Each call creates a new client with its own Cache object on the same folder and a new
        /// interceptor.
        /// </summary>
        public OkHttpClient GetClient()
        {
            var client = new OkHttpClient();
            client.SetCache(new Cache(cacheFolder, cacheMaxSize));
            client.Interceptors().Add(new AuthorizedInterceptor());
            return client;
        }
    }

    class AuthorizedInterceptor : Java.Lang.Object, IInterceptor
    {
        public Response Intercept(IInterceptorChain chain)
        {
            // The original request is kept so it can still be sent if adding the headers throws.
            var newRequest = chain.Request();
            try
            {
                newRequest = chain.Request().NewBuilder()
                                      .AddHeader("X-ZUMO-AUTH", new Communication.Infractructure.AccessTokenProvider().AccessToken)
                                      .AddHeader("ZUMO-API-VERSION", "2.0.0")
                                      .Build();
            }
            catch(Exception ex)
            {
                // If building the request fails, the request goes out without the auth headers.
                Logger.Log("Exception: " + ex.Message);
                // The failure is reported twice: to the app Logger and to the console.
                System.Console.WriteLine("Exception: " + ex.Message);
            }

            // Sent once; a failure in Proceed reaches the caller.
            return chain.Proceed(newRequest);
        }
    }
}
