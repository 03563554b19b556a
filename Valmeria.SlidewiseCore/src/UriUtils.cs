using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains utilities for working with URIs.
    /// </summary>
    internal static class UriUtils
    {
        private const string fileProtocol = "file:///";
        private const string httpProtocol = "http://";
        private const string httpsProtocol = "https://";
        private const string uncProtocol = "file://";

        /// <summary>
        /// Gets the path to a file from a URI.
        /// </summary>
        /// <param name="uri">An absolute URI referring to a file on the local computer.</param>
        /// <returns>The path or UNC name when uri is a file scheme; otherwise, the original value of uri.</returns>
        public static string LocalPath(string uri)
        {
            // Both file forms go through System.Uri so that a local path and a UNC share come back
            // in platform form, and any other scheme is returned unchanged.
            if (uri.StartsWith(fileProtocol, StringComparison.OrdinalIgnoreCase) ||
                uri.StartsWith(uncProtocol, StringComparison.OrdinalIgnoreCase))
            {
                // Throws UriFormatException if the text after the prefix is not a valid URI.
                return (new Uri(uri)).LocalPath;
            }
            return uri;
        }

        /// <summary>
        /// Determines whether a uri is a file location.
        /// </summary>
        /// <param name="uri">An absolute URI referring to a file on the local computer.</param>
        /// <returns>True, if the URI is a local file; otherwise, false.</returns>
        public static bool IsFile(string uri)
        {
            return uri.StartsWith(uncProtocol, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines whether a uri is a null value (which is valid).
        /// </summary>
        /// <param name="uri">The uri to examine.</param>
        /// <returns>True, if the URI is a null value; otherwise, false.</returns>
        public static bool IsNull(string uri)
        {
            // Only the literal text "NULL" in any case counts; a real null reference throws here
            // rather than returning true.
            return uri.Equals("NULL", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines whether a uri is a web location.
        /// </summary>
        /// <param name="uri">An absolute URI to examine.</param>
        /// <returns>True, if the URI is a web page; otherwise, false.</returns>
        public static bool IsWeb(string uri)
        {
            // Only http and https count as web; ftp, mailto and other schemes return false.
            return uri.StartsWith(httpProtocol, StringComparison.OrdinalIgnoreCase) ||
                uri.StartsWith(httpsProtocol, StringComparison.OrdinalIgnoreCase);
        }
    }
}
