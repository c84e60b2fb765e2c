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
      /// Substrings matched against Content-Type to decide whether a body is logged.
      /// </summary>
      private readonly string[] types = new string[]{ "html", "text", "xml", "json", "txt", "x-www-form-urlencoded" };

      public AuthenticatedHttpClientHandler(Func<Task<string>> getToken)
      {
        if (getToken == null) throw new ArgumentNullException(nameof(getToken));
        this.getToken = getToken;
      }

      protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
        // Fetched on every request, so a token stored after the client was created still applies.
        var token = await getToken().ConfigureAwait(false);
        request.Headers.Add("X-ZUMO-AUTH", token);
        // This literal must stay equal to ApiSettings.ApiVersion.
        request.Headers.Add("ZUMO-API-VERSION", "2.0.0");
        var req = request;
        // One id shared by the request and response log blocks, so the two can be paired in the
        // output.
        var id = Guid.NewGuid().ToString();
        var msg = $"[{id} -   Request]";

        Log($"{msg}========Start==========");
        Log($"{msg} {req.Method} {req.RequestUri.PathAndQuery} {req.RequestUri.Scheme}/{req.Version}");
        Log($"{msg} Host: {req.RequestUri.Scheme}://{req.RequestUri.Host}");

        foreach (var header in req.Headers)
        {
            // The auth token is masked as "***". All other headers are logged as they are.
            var headerValue = header.Key == "X-ZUMO-AUTH" ? "***" : String.Join(", ", header.Value);
            Log($"{msg} {header.Key}: {headerValue}");
        }

        if(req.Content != null)
        {
            foreach(var header in req.Content.Headers)
            {
                Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
            }

            if((req.Content is StringContent) || IsTextBasedContentType(req.Headers) || IsTextBasedContentType(req.Content.Headers))
            {
                var content = await req.Content.ReadAsStringAsync();

                Log($"{msg} Content:");
                // Logs at most the first 255 characters, and appends "..." even when the body is
                // shorter.
                Log($"{msg} {string.Join("", content.Cast<char>().Take(255))}...");
            }
        }

        var start = DateTime.Now;
        // Call the inner handler.
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        var stop = DateTime.Now;

        Log($"{msg} Duration: {stop - start}");
        Log($"{msg}==========End==========");

        msg = $"[{id} - Response]";
        Log($"{msg}=========Start=========");

        var resp = response;

        Log($"{msg} {req.RequestUri.Scheme.ToUpper()}/{resp.Version} {(int)resp.StatusCode} {resp.ReasonPhrase}");

        foreach (var header in resp.Headers)
        {
            Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
        }

        if(resp.Content != null)
        {
            foreach(var header in resp.Content.Headers)
            {
                Log($"{msg} {header.Key}: {String.Join(", ", header.Value)}");
            }

            if((resp.Content is StringContent) || IsTextBasedContentType(resp.Headers) || IsTextBasedContentType(resp.Content.Headers))
            {
                start = DateTime.Now;
                var content = await resp.Content.ReadAsStringAsync();
                stop = DateTime.Now;

                Log($"{msg} Content:");
                // Same 255-character cut as for the request body.
                Log($"{msg} {string.Join("", content.Cast<char>().Take(255))}...");

                Log($"{msg} Duration: {stop - start}");
            }
        }

        Log($"{msg}==========End==========");

        return response;
      }

    private bool IsTextBasedContentType(HttpHeaders headers)
    {
        IEnumerable<string> values;
        // Without a Content-Type header the body counts as non-text and is not logged, unless it
        // is StringContent.
        if (!headers.TryGetValues("Content-Type", out values))
            return false;
        // Lowercased so the match ignores case, e.g. "Application/JSON" matches "json".
        var header = String.Join(" ", values).ToLowerInvariant();

        return types.Any(t => header.Contains(t));
    }

      private void Log(string txt)
      {
        Console.WriteLine(txt);
      }
    }
}
