/*
 * Adds an auth token header and an API version header to every outgoing request, then writes the
 * request and response to the console. The token comes from the delegate given to the constructor.
 * Each exchange gets a fresh GUID so its request and response log lines can be matched. Bodies are
 * logged, cut to 255 characters, only for StringContent or a text-like Content-Type.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace CyviRio.Communication.Infractructure
{
    /// <summary>
    /// This HttpClient message handler adds the authentication headers
    /// and logs requests and responses.
    /// </summary>
    public class AuthenticatedHttpClientHandler : HttpClientHandler
    {
      private readonly Func<Task<string>> getToken;
      /// <summary>
      /// Substrings looked for in the lower-cased Content-Type; "application/json; charset=utf-8"
      /// contains "json", so its body is logged.
      /// </summary>
      private readonly string[] types = new string[]{ "html", "text", "xml", "json", "txt", "x-www-form-urlencoded" };

      public AuthenticatedHttpClientHandler(Func<Task<string>> getToken)
      {
        if (getToken == null) throw new ArgumentNullException(nameof(getToken));
        this.getToken = getToken;
      }

      protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
        // The delegate is awaited on every send, so the token is read afresh for each request
        // rather than once at construction.
        var token = await getToken().ConfigureAwait(false);
        request.Headers.Add("X-ZUMO-AUTH", token);
        request.Headers.Add("ZUMO-API-VERSION", ApiSettings.ApiVersion);
        var id = Guid.NewGuid().ToString();
        var msg = $"[{id} -   Request]";

        Log($"{msg}========Start==========");
        Log($"{msg} {request.Method} {request.RequestUri.PathAndQuery} {request.RequestUri.Scheme}/{request.Version}");
        Log($"{msg} Host: {request.RequestUri.Scheme}://{request.RequestUri.Host}");

        foreach (var header in request.Headers)
        {
            // The token value is printed as ***, while other header values are joined with commas,
            // e.g. two Accept values become "a, b".
            var headerValue = header.Key == "X-ZUMO-AUTH" ? "***" : String.Join(", ", header.Value);
            Log($"{msg} {header.Key}: {headerValue}");
        }

        if(request.Content != null)
        {
            foreach(var header in request.Content.Headers)
            {
                Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
            }

            // StringContent bodies are always logged; other content only when a Content-Type names
            // a text type, so an image stream is not read here.
            if((request.Content is StringContent) || IsTextBasedContentType(request.Headers) || IsTextBasedContentType(request.Content.Headers))
            {
                var content = await request.Content.ReadAsStringAsync();

                Log($"{msg} Content:");
                // Keeps the first 255 characters; the trailing ... is added even when the body is
                // shorter.
                Log($"{msg} {string.Join("", content.Take(255))}...");
            }
        }

        // The timing brackets only the inner send, not the logging above.
        var start = DateTime.Now;
        // Call the inner handler.
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        var stop = DateTime.Now;

        Log($"{msg} Duration: {stop - start}");
        Log($"{msg}==========End==========");

        msg = $"[{id} - Response]";
        Log($"{msg}=========Start=========");

        Log($"{msg} {request.RequestUri.Scheme.ToUpper()}/{response.Version} {(int)response.StatusCode} {response.ReasonPhrase}");

        foreach (var header in response.Headers)
        {
            Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
        }

        if(response.Content != null)
        {
            foreach(var header in response.Content.Headers)
            {
                Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
            }

            if((response.Content is StringContent) || IsTextBasedContentType(response.Headers) || IsTextBasedContentType(response.Content.Headers))
            {
                // Reading the response body is timed on its own and logged after the content.
                start = DateTime.Now;
                var content = await response.Content.ReadAsStringAsync();
                stop = DateTime.Now;

                Log($"{msg} Content:");
                Log($"{msg} {string.Join("", content.Take(255))}...");

                Log($"{msg} Duration: {stop - start}");
            }
        }

        Log($"{msg}==========End==========");

        return response;
      }

    /// <summary>
    /// A missing Content-Type gives false; otherwise all values are joined, lower-cased and matched
    /// against types, so "Text/HTML" counts.
    /// </summary>
    private bool IsTextBasedContentType(HttpHeaders headers)
    {
        IEnumerable<string> values;
        if (!headers.TryGetValues("Content-Type", out values))
            return false;
        var header = String.Join(" ", values).ToLowerInvariant();

        return types.Any(t => header.Contains(t));
    }

      private void Log(string txt)
      {
        Console.WriteLine(txt);
      }
    }
}
