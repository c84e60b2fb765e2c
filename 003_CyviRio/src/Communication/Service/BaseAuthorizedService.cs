/*
 * Gives each derived service its own HttpClient rooted at ApiSettings.Url, whose handler adds the
 * shared static token to each request.
 */
using System;
using System.Net.Http;
using CyviRio.Communication.Infractructure;

namespace CyviRio.Communication.Service
{
    public class BaseAuthorizedService
    {
        protected HttpClient httpClient = new HttpClient(new AuthenticatedHttpClientHandler(new AccessTokenProvider().GetToken))
        {
            BaseAddress = new Uri(ApiSettings.Url),
        };
    }
}
