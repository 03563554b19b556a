/*
 * Decides whether a newer build exists by fetching a JSON document with latestVersion and
 * downloadUrl, comparing four-part versions and caching the latest version in shared settings.
 * CheckForUpdateAsync answers from that cache when asked not to go online or when the cache
 * already holds a later version; otherwise it fetches and overwrites the cache.
 * GetCachedUpdateVersionOnce tracks a second setting, the last version notified, so each newer
 * cached version is reported once.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Valmeria.SharedAddIn
{
    public class UpdateChecker
    {
        private ISharedSettings settings;
        private UpdateCheckerProduct product;
        private bool freeMode;

        public string CurrentVersion { get; }

        /// <summary>
        /// Runs HttpClientUtils.Init once, before any instance exists, so it precedes every request
        /// sent from this class.
        /// </summary>
        static UpdateChecker() {
            HttpClientUtils.Init();
        }

        public UpdateChecker(UpdateCheckerProduct product, string currentVersion, ISharedSettings settings, bool freeMode) {
            this.product = product;
            CurrentVersion = currentVersion;
            this.settings = settings;
            this.freeMode = freeMode;
        }

        // Asynchronously check for updates, updating cache in meantime
        public async Task<bool> CheckForUpdateAsync(bool cacheOnly) {
            // Once a later version is cached, no further fetch happens until CurrentVersion
            // catches up with it.
            var haveCachedVersion = (settings.UpdateCheckLastVersion != null) && isLater(settings.UpdateCheckLastVersion, CurrentVersion);
            if (cacheOnly || haveCachedVersion) {
                return haveCachedVersion;
            }

            var updateInfo = await GetUpdateInfoAsync().ConfigureAwait(false);
            var isNewer = isLater(updateInfo.LatestVersion, CurrentVersion);
            // The fetched version is cached even when it is not newer, so a later cacheOnly call
            // reflects the server's last answer.
            settings.UpdateCheckLastVersion = updateInfo.LatestVersion;
            settings.Save();

            return isNewer;
        }

        // Get the download URL for the file associated with the latest version
        public async Task<string> GetDownloadUrlAsync() {
            var updateInfo = await GetUpdateInfoAsync().ConfigureAwait(false);
            // Only absolute http or https addresses pass; a relative path or a file: URI throws,
            // which the caller sees as a faulted task.
            if (!Uri.TryCreate(updateInfo.DownloadUrl, UriKind.Absolute, out Uri downloadUri)
                || (downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps)) {
                throw new InvalidOperationException("The download URL is not an absolute http or https address.");
            }
            return downloadUri.AbsoluteUri;
        }

        // Asynchronously fetch the update info from the JSON doc
        private async Task<UpdateInfo> GetUpdateInfoAsync() {
            // The request carries a two-token User-Agent, for example "Checker/2.1 (+link)".
            using (var client = new HttpClient())
            using (var req = new HttpRequestMessage(HttpMethod.Get, product.CheckerUri)) {
                req.Headers.UserAgent.Add(new ProductInfoHeaderValue(product.CheckerName, product.CheckerVersion));
                req.Headers.UserAgent.Add(new ProductInfoHeaderValue("(+" + product.ProductLink + ")"));

                // Get JSON
                var resp = await client.SendAsync(req, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);
                var respJson = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);

                // Parse the JSON
                var doc = JObject.Parse(respJson);
                var latestVersion = doc["latestVersion"].Value<string>();
                var downloadUrl = doc["downloadUrl"].Value<string>();

                // Substitute the version, platform and free mode values
                downloadUrl = downloadUrl.Replace("${VERSION}", CurrentVersion);
                downloadUrl = downloadUrl.Replace("${PLATFORM}", Environment.Is64BitOperatingSystem ? "64" : "32");
                downloadUrl = downloadUrl.Replace("${FREEMODE}", freeMode ? "y" : "n");

                return new UpdateInfo(latestVersion, downloadUrl);
            }
        }

        // Check whether we have a newer version cached and need to prompt the user
        public string GetCachedUpdateVersionOnce() {
            // A version comes back only when the cached one is later than both the running version
            // and the last one notified; it is saved as notified first, so a second call with the
            // same cache returns null.
            if ((settings.UpdateCheckLastVersion == null) || !isLater(settings.UpdateCheckLastVersion, CurrentVersion)) {
                return null;
            } else if ((settings.UpdateCheckLastVersionNotified == null) || isLater(settings.UpdateCheckLastVersion, settings.UpdateCheckLastVersionNotified)) {
                settings.UpdateCheckLastVersionNotified = settings.UpdateCheckLastVersion;
                settings.Save();
                return settings.UpdateCheckLastVersionNotified;
            } else {
                return null;
            }
        }

        // Parse a (x.x.x.x) version number into int[4]
        private static int[] versionComponents(string version) {
            var rx = new Regex(@"^([0-9]+)\.([0-9]+)\.([0-9]+)\.([0-9]+)$");
            var m = rx.Match(version);
            if (m.Success) {
                return m.Groups.Cast<Group>().Skip(1).Select(g => int.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();
            } else {
                return null;
            }
        }

        // Version 'A' is later than version 'B'
        private static bool isLater(string versionA, string thanVersionB) {
            var a = versionComponents(versionA);
            var b = versionComponents(thanVersionB);
            if (a[0] > b[0]) {
                return true;
            } else if (a[0] == b[0] && a[1] > b[1]) {
                return true;
            } else if (a[0] == b[0] && a[1] == b[1] && a[2] > b[2]) {
                return true;
            } else if (a[0] == b[0] && a[1] == b[1] && a[2] == b[2] && a[3] > b[3]) {
                return true;
            } else {
                return false;
            }
        }

        private class UpdateInfo {
            public UpdateInfo(string latestVersion, string downloadUrl) {
                LatestVersion = latestVersion;
                DownloadUrl = downloadUrl;
            }

            public string LatestVersion { get; }

            public string DownloadUrl { get; }
        }
    }
}
