using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    internal class MissingLinkSources
    {
        /// <summary>
        /// Paths found missing; entries leave only through a forced recheck that finds the source
        /// present.
        /// </summary>
        private HashSet<string> missingSet;
        /// <summary>
        /// Paths already queued for checking, so later Check calls skip them even if their result
        /// was missing or timed out.
        /// </summary>
        private HashSet<string> seenSet;
        private readonly int millisecondsTimeout;

        /// <summary>
        /// A timeout of -1 means WaitAll waits without limit, unless the batch size raises it.
        /// </summary>
        public MissingLinkSources(int millisecondsTimeout = -1)
        {
            this.millisecondsTimeout = millisecondsTimeout;
            this.seenSet = new HashSet<string>();
            this.missingSet = new HashSet<string>();
        }

        /// <summary>
        /// Checks the objects for missing sources and sets them in the missingSet.
        /// </summary>
        /// <param name="objects">The objects.</param>
        public void Check(IEnumerable<IExternalLink> objects)
        {
            var missingSources = FindMissingSources(objects);
            foreach (var item in missingSources)
            {
                this.missingSet.Add(item.SourcePath);
            }
        }

        /// <summary>
        /// The method determines if a source is in the missingSet. If force is enabled it will add or remove the path from the missingSet
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="force">if set to <c>true</c> [force] forced.</param>
        /// <returns></returns>
        public bool SourceIsMissing(IExternalLink link, bool force = false)
        {
            if (force)
            {
                Recheck(link);
            }

            // Links that are neither file nor web are never reported missing, whatever the set
            // holds.
            return GetIsCheckable(link) && missingSet.Contains(link.SourcePath);
        }

        /// <summary>
        /// Finds the missing sources from an IEnumerable of links.
        /// </summary>
        /// <param name="externalLinks">The external links.</param>
        /// <returns>Collection of missing links</returns>
        private IReadOnlyCollection<IExternalLink> FindMissingSources(IEnumerable<IExternalLink> externalLinks)
        {
            var links = externalLinks.Where(link =>
                !this.seenSet.Contains(link.SourcePath) && this.GetIsCheckable(link)
                ).ToList();

            // Allows one second per ten links, rounded down by integer division; 25 links give
            // 2000 ms. The larger of that and the configured timeout wins, so -1 only applies to
            // batches under ten.
            var batchTimeout = links.Count / 10 * 1000;
            var timeout = batchTimeout == 0 ? this.millisecondsTimeout : Math.Max(batchTimeout, this.millisecondsTimeout);

            var missingExternalLinks = new List<IExternalLink>(links.Count);
            var tasks = new Task<bool>[links.Count];
            for (int i = 0; i < links.Count; i++)
            {
                var link = links[i];
                // LongRunning gives each check its own thread, since web checks block on Result.
                tasks[i] = Task<bool>.Factory.StartNew(() => this.GetIsMissing(link), TaskCreationOptions.LongRunning);

                // Marked seen before the result is known, so a link in progress is not queued
                // twice.
                this.seenSet.Add(link.SourcePath);
            }
            Task.WaitAll(tasks, timeout);
            for (int i = 0; i < links.Count; i++)
            {
                var isCompleted = tasks[i].IsCompleted;

                // A task still running at the timeout counts as missing; its Result is not read,
                // so this never blocks.
                if (!isCompleted || tasks[i].Result)
                {
                    missingExternalLinks.Add(links[i]);
                }
            }
            return missingExternalLinks;
        }

        /// <summary>
        /// Rechecks a single link and determines if its in the "missingSet"
        /// </summary>
        /// <param name="link">The link.</param>
        private void Recheck(IExternalLink link)
        {
            if (this.GetIsCheckable(link))
            {
                // Removed from seenSet so FindMissingSources does not filter the link out.
                this.seenSet.Remove(link.SourcePath);
                if (this.FindMissingSources(new IExternalLink[] { link }).Any())
                {
                    this.missingSet.Add(link.SourcePath);
                    return;
                }
                if (this.missingSet.Contains(link.SourcePath))
                {
                    this.missingSet.Remove(link.SourcePath);
                }
            }
        }

        /// <summary>
        /// Determines whether this link is supported.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <returns>
        ///   <c>true</c> if the specified link is checkable; otherwise, <c>false</c>.
        /// </returns>
        private bool GetIsCheckable(IExternalLink link)
        {
            // we don't support checking if sources exist for other types of link sources
            return (link.SourceIsFile || link.SourceIsWeb);
        }

        /// <summary>
        /// Determines whether this link is missing.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <returns>
        ///   <c>true</c> if this source could not be found; otherwise, <c>false</c>.
        /// </returns>
        private bool GetIsMissing(IExternalLink link)
        {
            if (link.SourceIsFile)
            {
                return !File.Exists(link.SourcePath);
            }
            else
            {
                // Asks twice and reports missing only if both attempts fail, so one transient
                // failure does not count.
                return this.GetWebLinkIsMissing(link) && this.GetWebLinkIsMissing(link);
            }
        }

        /// <summary>
        /// Gets a value indicating whether a web link is missing.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <returns></returns>
        private bool GetWebLinkIsMissing(IExternalLink link)
        {
            using (var client = new HttpClient())
            {
                try
                {
                    using (var request = CreateGetRequest(new Uri(link.SourcePath)))
                    {
                        // Headers only are read, so the body is not downloaded.
                        using (var result = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).Result)
                        {
                            var code = result.StatusCode;
                            var location = result.Headers.Location;
                            // Only 308 is followed here; other redirect codes fall outside 200–299
                            // and count as missing. A 308 without a Location header makes
                            // CreateGetRequest get null and lands in the catch.
                            while ((HttpStatusCode)308 == code)
                            {
                                // Permanent Redirect
                                using (var redirectRequest = CreateGetRequest(location))
                                {
                                    using (var redirectResult = client.SendAsync(redirectRequest, HttpCompletionOption.ResponseHeadersRead).Result)
                                    {
                                        code = redirectResult.StatusCode;
                                        location = redirectResult.Headers.Location;
                                    }
                                }
                            }
                            return ((int)code < 200) || ((int)code > 299);
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Any failure, including a malformed URI, DNS error or timeout, counts as
                    // missing.
                    return true;
                }
            }
        }

        private HttpRequestMessage CreateGetRequest(Uri uri)
        {
            return new HttpRequestMessage(HttpMethod.Get, uri)
            {
                Headers = {
                UserAgent = {
                    new ProductInfoHeaderValue("SlidewiseExternalLinkCheck", "1.0"),
                    new ProductInfoHeaderValue("(+https://linkcheck.example/about)")
                }
        }
            };
        }

        [Conditional("DEBUG")]
        private static void Log(IExternalLink link, string message)
        {
        }
    }
}
