/*
 * Translates cloud URLs beginning with https: into local file paths under synced folders, and
 * passes any other path through unchanged. The first cloud lookup builds a table that maps URL
 * prefixes to mount points, taken from the current user's OneDrive sync-engine registry entries.
 * For folder-scoped libraries it also reads the OneDrive settings .ini files and sync database to
 * find the subfolder's URL. Each lookup matches the URL against that table, strips the matched
 * prefix, decodes the rest with OneDriveLocalPath.Normalise and joins it to the mount point.
 * Prefixes registered twice are kept in a separate set, and URLs under them are refused rather
 * than resolved.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ZetaLongPaths;

namespace Valmeria.CloudFiles
{
    /// <summary>
    /// Raised for cloud paths that cannot be mapped; ThrowException stores the path that failed in
    /// Data under the key path.
    /// </summary>
    [Serializable]
    public class CloudFileMapperException : Exception
    {
        public CloudFileMapperException () { }
        public CloudFileMapperException (string message) : base(message) { }
        public CloudFileMapperException (string message, Exception inner) : base(message, inner) { }
        protected CloudFileMapperException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    public class CloudFileMapper
    {
        /// <summary>
        /// Maps a URL prefix, always ending in '/', to a local mount point; null until the first
        /// cloud lookup fills it, and keys use the default ordinal, case-sensitive comparison.
        /// </summary>
        private Dictionary<String, String> urlToLocalPath;
        /// <summary>
        /// Prefixes registered more than once; urlToLocalPath keeps only the first mount point for
        /// each of them.
        /// </summary>
        private HashSet<String> poisonUrls;
        public CloudFileMapper() {}
        /// <summary>
        /// Returns a non-https: path as given; otherwise returns the full local path, or throws
        /// CloudFileMapperException when the URL lies under a duplicated prefix or under no known
        /// prefix. Example: for a key ending in Documents/ mapped to mount point M, the key
        /// followed by Reports/q^Mr.docx leaves the remainder Reports/q^Mr.docx, which is
        /// normalised to Reports/q+r.docx and joined to M before taking the full path.
        /// </summary>
        public string GetLocalPath(string path)
        {
            string ret = null;
            if (IsCloudPath(path))
            {
                // Registry and settings are read only once; both collections are created together,
                // so poisonUrls is non-null from here on.
                if (urlToLocalPath == null)
                    LazyInit();
                // Duplicated prefixes are checked first because urlToLocalPath still holds the
                // first of them and would otherwise resolve the path without complaint.
                foreach (String poison in poisonUrls)
                    if (path.StartsWith(poison, StringComparison.OrdinalIgnoreCase))
                        ThrowException("Cloud path has duplicate UrlNamespace mappings", path);
                // The prefix match ignores case although dictionary keys do not; the first key in
                // enumeration order that prefixes the path is used.
                foreach (KeyValuePair<String, String> entry in urlToLocalPath)
                    if (path.StartsWith(entry.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        // Everything after the prefix, including any #fragment, goes to Normalise,
                        // which cuts the fragment and decodes caret escapes before the join.
                        ret = ZlpPathHelper.GetFullPath(ZlpPathHelper.Combine(entry.Value, OneDriveLocalPath.Normalise(path.Substring(entry.Key.Length))));
                        break;
                    }
                if (ret == null)
                    ThrowException("Cloud path not resolved", path);
            }
            else
                ret = path;
            return ret;
        }
        /// <summary>
        /// Both failure cases in GetLocalPath go through here so the thrown exception carries the
        /// path in Data["path"].
        /// </summary>
        public static void ThrowException(string message, string path)
        {
            var ex = new CloudFileMapperException(message);
            ex.Data.Add("path", path);
            throw ex;
        }
        /// <summary>
        /// Only a case-insensitive https: prefix counts as cloud; http:, UNC and drive paths are
        /// treated as local.
        /// </summary>
        public static bool IsCloudPath(string path)
        {
            return path.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Walks each sync-engine subkey under the user's OneDrive provider key; if that key is
        /// missing, both collections stay empty and every later cloud lookup fails with Cloud path
        /// not resolved. An entry needs string LibraryType, UrlNamespace and MountPoint values; a
        /// value of another registry type reads as null and the entry is skipped.
        /// </summary>
        private void LazyInit()
        {
            urlToLocalPath = new Dictionary<string, string>();
            poisonUrls = new HashSet<string>();
            var key = @"SOFTWARE\SyncEngines\Providers\OneDrive";
            using (var onedriveKey = Registry.CurrentUser.OpenSubKey(key))
            {
                if (onedriveKey != null)
                {
                    foreach (var syncEngineSubKeyName in onedriveKey.GetSubKeyNames())
                    {
                        using (var syncEngineKey = onedriveKey.OpenSubKey(syncEngineSubKeyName))
                        {
                            if (syncEngineKey != null)
                            {
                                var libraryType = syncEngineKey.GetValue("LibraryType") as string;
                                var urlNamespace = syncEngineKey.GetValue("UrlNamespace") as string;
                                var mountPoint = syncEngineKey.GetValue("MountPoint") as string;
                                var isFolder = syncEngineKey.GetValue("IsFolderScope") as string;
                                if (libraryType != null && urlNamespace != null && mountPoint != null)
                                {
                                    if (libraryType.Equals("mysite", StringComparison.OrdinalIgnoreCase) || libraryType.Equals("teamsite", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // A folder-scoped library syncs a subfolder, so its bare
                                        // namespace would be the wrong prefix, and
                                        // AddFolderMapping works out the subfolder's URL.
                                        // IsFolderScope counts only when stored as the string 1.
                                        if (isFolder != null && isFolder.Equals("1", StringComparison.OrdinalIgnoreCase))
                                            AddFolderMapping(EnsureTrailingSlash(urlNamespace), mountPoint, syncEngineSubKeyName);
                                        else
                                            AddMapping(EnsureTrailingSlash(urlNamespace), mountPoint);
                                    }
                                    else if (libraryType.Equals("personal", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Personal libraries are keyed by namespace plus CID plus
                                        // a slash; without a CID no mapping is added.
                                        var cid = syncEngineKey.GetValue("CID") as string;
                                        if (cid != null)
                                            AddMapping(EnsureTrailingSlash(urlNamespace) + cid + "/", mountPoint);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the URL of a folder-scoped library from its subkey name, which must be 32 letters
        /// or digits optionally followed by + and digits, and is used whole as the folder id; any
        /// other name adds nothing. Each account directory under
        /// LocalApplicationData\Microsoft\OneDrive\settings is searched, its AddedScope .ini
        /// entries before its SyncEngineDatabase.db, and the first hit adds one mapping and
        /// returns. Any exception, such as a missing settings directory, is swallowed and leaves
        /// the library unmapped.
        /// </summary>
        private void AddFolderMapping(string urlNamespace, string mountPoint, string subKeyName)
        {
            try
            {
                var subKeyNameRegex = new Regex(@"^([A-Za-z0-9]{32}(\+[0-9]+)?)$");
                // Accepts file names that start with a GUID-shaped stem followed by .ini; the end
                // of the name is not anchored.
                var settingsFileRegex = new Regex(@"^[a-z0-9]{8}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{12}\.ini", RegexOptions.IgnoreCase);
                var subKeyNameMatch = subKeyNameRegex.Match(subKeyName);
                if (subKeyNameMatch.Success)
                {
                    var folderId = subKeyNameMatch.Groups[1].Value;
                    var accountsRelPath = Path.Combine("Microsoft", "OneDrive", "settings");
                    var accountsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), accountsRelPath);
                    bool foundDatabase = false;
                    foreach (var accountDir in Directory.GetDirectories(accountsPath))
                    {
                        foreach (var iniPath in Directory.GetFiles(accountDir, "*.ini"))
                            if (settingsFileRegex.IsMatch(Path.GetFileName(iniPath)))
                            {
                                string addedScopePath;
                                if (IsAddedScope(iniPath, folderId, out addedScopePath))
                                {
                                    // A scope name of a single space maps the namespace itself;
                                    // any other name is appended to it with a trailing slash.
                                    if (addedScopePath == " ")
                                    {
                                        AddMapping(urlNamespace, mountPoint);
                                    }
                                    else
                                    {
                                        AddMapping(EnsureTrailingSlash(urlNamespace + addedScopePath), mountPoint);
                                    }
                                    return;
                                }
                            }
                        var dbPath = Path.Combine(accountDir, @"SyncEngineDatabase.db");
                        if (File.Exists(dbPath))
                        {
                            foundDatabase = true;
                            using (var database = OneDriveDatabase.Open(dbPath))
                            {
                                var folder = database.FindFolderById(folderId);
                                if (folder != null)
                                {
                                    var folderPathParts = new Stack<string>();
                                    // Climbs parent ids until a lookup finds no row, pushing names
                                    // so that popping yields the root first. Example: folder C
                                    // under B under A gives the namespace followed by A/B/C/.
                                    while (folder != null)
                                    {
                                        folderPathParts.Push(folder.Name);
                                        folder = database.FindFolderById(folder.ParentId);
                                    }
                                    var folderPath = new System.Text.StringBuilder(urlNamespace);
                                    while (folderPathParts.Count > 0)
                                    {
                                        folderPath.Append(folderPathParts.Pop());
                                        folderPath.Append('/');
                                    }
                                    AddMapping(folderPath.ToString(), mountPoint);
                                    return;
                                }
                            }
                        }
                    }
                    // When a database existed but none held the folder, the bare namespace is
                    // mapped; with no database and no .ini hit, nothing is mapped.
                    if (foundDatabase)
                    {
                        AddMapping(urlNamespace, mountPoint);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// True when the .ini lists the folder id as an added scope, with its folder name in
        /// folderPath; a file that cannot be opened or parsed counts as false.
        /// </summary>
        private static bool IsAddedScope(string iniFilePath, string mountedFolderId, out string folderPath)
        {
            folderPath = null;
            bool ret = false;
            try
            {
                using (var iniFile = OneDriveIniFile.Open(iniFilePath))
                {
                    folderPath = iniFile.GetAddedScopeFolderName(mountedFolderId);
                    return folderPath != null;
                }
            }
            catch (Exception) { }
            return ret;
        }
        /// <summary>
        /// Keeps the first mount point for a prefix and records repeats as poisoned, so
        /// GetLocalPath refuses that prefix instead of picking one; keys differing only in case are
        /// stored separately.
        /// </summary>
        private void AddMapping(string urlNamespace, string mountPoint)
        {
            if (urlToLocalPath.ContainsKey(urlNamespace))
                poisonUrls.Add(urlNamespace);
            else
                urlToLocalPath.Add(urlNamespace, mountPoint);
        }
        /// <summary>
        /// The trailing slash stops a prefix such as .../Documents from also matching a sibling
        /// .../Documents2.
        /// </summary>
        private static string EnsureTrailingSlash(string str)
        {
            if (!str.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                return str + "/";
            }
            return str;
        }
    }
}
