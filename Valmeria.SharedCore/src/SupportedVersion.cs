using System;
using System.Globalization;

namespace Valmeria.SharedCore
{
    public static class SupportedVersion
    {
        private const int MinimumMajorVersion = 16; // Office 2016

        /// <summary>
        /// True when the file was saved by Microsoft's appName (the application property reads
        /// "Microsoft Office PowerPoint", "Microsoft PowerPoint" or "Microsoft Macintosh PowerPoint")
        /// at version 16 or later (appVersion reads e.g. "16.0000").
        /// </summary>
        public static bool Check(string application, string appVersion, string appName)
        {
            if (application == null || appVersion == null || appName == null)
            {
                return false;
            }
            if (!application.StartsWith("Microsoft ", StringComparison.Ordinal) || !application.EndsWith(" " + appName, StringComparison.Ordinal))
            {
                return false;
            }
            var major = appVersion.Split('.')[0];
            return int.TryParse(major, NumberStyles.None, CultureInfo.InvariantCulture, out var majorVersion) && majorVersion >= MinimumMajorVersion;
        }
    }
}
