/*
 * Holds the update feed address and the User-Agent parts UpdateChecker sends with it: a
 * name/version product token, plus the product link sent as a "(+link)" token.
 */
using System;

namespace Valmeria.SharedAddIn
{
    public class UpdateCheckerProduct
    {
        public Uri CheckerUri { get; }

        public string CheckerName { get; }

        public string CheckerVersion { get; }

        public string ProductLink { get; }

        public UpdateCheckerProduct(
            Uri checkerUri,
            string checkerName,
            string checkerVersion,
            string productLink
        ) {
            CheckerUri = checkerUri;
            CheckerName = checkerName;
            CheckerVersion = checkerVersion;
            ProductLink =productLink;
        }
    }
}
