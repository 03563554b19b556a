/*
 * Downloads the body of one HTTP GET request to a fixed address as a string. The static
 * constructor calls HttpClientUtils.Init once before the first instance is made. Each fetch then
 * opens and disposes its own HttpClient.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Valmeria.SharedAddIn;
namespace PowerPointAddIn
{
    internal class AdFetcher
    {
        /// <summary>
        /// Runs once per application domain, before the first constructor call or static member
        /// access.
        /// </summary>
        static AdFetcher()
        {
            HttpClientUtils.Init();
        }
        internal const string DefaultUri = "https://vendor.example/slidewise-ads";
        readonly Uri uri;
        public AdFetcher(Uri uri)
        {
            this.uri = uri;
        }
        public async Task<string> FetchAdsJsonAsync()
        {
            using (var client = new HttpClient())
            {
                using (var req = new HttpRequestMessage(
                    HttpMethod.Get,
                    uri))
                {
                    // The user agent gets two product tokens, a name with version and a bracketed
                    // comment.
                    req.Headers.UserAgent.Add(new ProductInfoHeaderValue(
                        "SlidewiseAdFetcher", "1.0"));
                    req.Headers.UserAgent.Add(new ProductInfoHeaderValue(
                        "(+https://vendor.example/slidewise-powerpoint-add-in)"));

                    var resp = await client.SendAsync(
                        req,
                        HttpCompletionOption.ResponseContentRead)
                        .ConfigureAwait(false);

                    // A non-success status throws HttpRequestException rather than returning an
                    // error body.
                    resp.EnsureSuccessStatusCode();
                    return await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
        }
    }
}
