using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ZetaLongPaths;

namespace PowerPointAddIn
{
    class CloudFileMapper
    {
        private Dictionary<String, String> urlToLocalPath;  // lazily initialised
        private HashSet<String> poisonUrls;                 // lazily initialised

        public static void ThrowException(string message, string path)
        {
            var exception = new CloudFileMapperException(message);
            exception.Data["path"] = path;
            throw exception;
        }

        public static Boolean IsCloudPath(string path)
        {
            return path.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
        }

        public String GetLocalPath(string path)
        {
            String localPath = null;
            if (IsCloudPath(path))
            {
                // Registry and settings files are read only once per instance, so sync roots added
                // later are not seen by this instance.
                if (this.urlToLocalPath == null)
                {
                    LazyInit();
                }
                // A URL prefix claimed by more than one sync root is refused outright rather than
                // mapped to either folder.
                foreach (var s in this.poisonUrls)
                {
                    if (path.StartsWith(s, StringComparison.OrdinalIgnoreCase))
                    {
                        ThrowException("Cloud path has duplicate UrlNamespace mappings", path);
                    }
                }
                foreach (var kvp in this.urlToLocalPath)
                {
                    if (path.StartsWith(kvp.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The remainder of the URL after the prefix is normalised into a relative
                        // path, joined to the mount point and made absolute with long-path
                        // support.
                        localPath = ZlpPathHelper.GetFullPath(ZlpPathHelper.Combine(kvp.Value, OneDriveLocalPath.Normalise(path.Substring(kvp.Key.Length))));
                        break;
                    }
                }
                if (localPath == null)
                {
                    ThrowException("Cloud path not resolved", path);
                }
            }
            else
            {
                // Non-https paths are already local and are returned unchanged.
                localPath = path;
            }

            return localPath;
        }

        private void LazyInit()
        {
            this.urlToLocalPath = new Dictionary<string, string>();
            this.poisonUrls = new HashSet<string>();

            using (var oneDriveKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SyncEngines\Providers\OneDrive"))
            {
                if (oneDriveKey != null)
                {
                    foreach (var subKeyName in oneDriveKey.GetSubKeyNames())
                    {
                        using (var subKey = oneDriveKey.OpenSubKey(subKeyName))
                        {
                            if (subKey != null)
                            {
                                string libraryType = subKey.GetValue("LibraryType") as String;
                                string urlNamespace = subKey.GetValue("UrlNamespace") as String;
                                string mountPoint = subKey.GetValue("MountPoint") as String;
                                string isFolderScope = subKey.GetValue("IsFolderScope") as String;

                                if (libraryType != null && urlNamespace != null && mountPoint != null)
                                {
                                    if (libraryType.Equals("mysite", StringComparison.OrdinalIgnoreCase) || libraryType.Equals("teamsite", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Folder-scoped libraries have a mount point below the
                                        // site root, so the URL prefix must be extended to that
                                        // folder.
                                        if (isFolderScope != null && isFolderScope.Equals("1", StringComparison.OrdinalIgnoreCase))
                                        {
                                            AddFolderMapping(EnsureTrailingSlash(urlNamespace), mountPoint, subKeyName);
                                        }
                                        else
                                        {
                                            AddMapping(EnsureTrailingSlash(urlNamespace), mountPoint);
                                        }
                                    }
                                    else if (libraryType.Equals("personal", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // "CID" the the root folder of the user's personal OneDrive.
                                        string cid = subKey.GetValue("CID") as String;
                                        if (cid != null)
                                        {
                                            // The URL namespace always ends in the user's CID even they are browsing to a subfolder below the root.
                                            AddMapping(EnsureTrailingSlash(urlNamespace) + cid + "/", mountPoint);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void AddFolderMapping(String urlNamespace, String mountPoint, String subKeyName)
        {
            try
            {
                // When RemoteHoarding is enabled, 'mountPoint' will refer to a subfolder of the SharePoint site, instead of the sp
                // site's root folder. In that case we need to find the path of the mount point folder and adjust the url namespace 
                // accordingly. 
                var regex = new Regex(@"^([A-Za-z0-9]{32}(\+[0-9]+)?)$");
                // Only settings files named as a GUID ending in ".ini" are searched.
                var regex2 = new Regex(@"^[a-z0-9]{8}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{12}\.ini", RegexOptions.IgnoreCase);

                var match = regex.Match(subKeyName);

                if (match.Success)
                {
                    var mountedFolderId = match.Groups[1].Value;

                    // %LOCALAPPDATA%\Microsoft\OneDrive\settings has a set of folders named after the user's SharePoint tenants (e.g. 
                    // 'Business1'), and in those folders are pairs of files for each of the synced SharePoint sites.
                    //    - .ini files contain the folder names for those folders that have been marked as "hoarded"
                    //    - .dat files contain the folder names for all the files and subfolders of the site's root folder.
                    //
                    // e.g. .ini files contain this:
                    //    [HoardedFolders]
                    //    TopLevelFiles=11
                    //    F7A0BD2B6E6C9258!185=1
                    var settingsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                   @"Microsoft\OneDrive\settings");
                    bool foundDatabase = false;
                    foreach (var settingsFolder in Directory.GetDirectories(settingsDir))
                    {
                        // First, search all the .ini files
                        foreach (var iniFilePath in Directory.GetFiles(settingsFolder, "*.ini"))
                        {
                            if (regex2.IsMatch(Path.GetFileName(iniFilePath)))
                            {
                                string folderPath;
                                if (IsAddedScope(iniFilePath, mountedFolderId, out folderPath))
                                {
                                    // A single space as folder name means the mounted folder is
                                    // the site root, so the namespace is used unchanged.
                                    if (folderPath == " ")
                                    {
                                        AddMapping(urlNamespace, mountPoint);
                                    }
                                    else
                                    {
                                        AddMapping(EnsureTrailingSlash(urlNamespace + folderPath), mountPoint);
                                    }
                                    // The first settings file that knows the folder ends the
                                    // search.
                                    return;
                                }
                            }
                        }

                        // Now search the database, which will succeed only for hoarded folders
                        // that the user has previously opened.
                        var dbPath = Path.Combine(settingsFolder, "SyncEngineDatabase.db");
                        if (File.Exists(dbPath))
                        {
                            foundDatabase = true;
                            using (var db = OneDriveDatabase.Open(dbPath))
                            {
                                // Walk the collection of folder records
                                OneDriveDatabase.FolderRecord record = db.FindFolderById(mountedFolderId);
                                if (record == null)
                                {
                                    continue;
                                }
                                var stack = new Stack<string>();
                                // Walks parent links up to the root, then pops to build the path
                                // from the root down, for example "Docs/Reports/".
                                while (record != null)
                                {
                                    stack.Push(record.Name);
                                    record = db.FindFolderById(record.ParentId);
                                }
                                StringBuilder sb = new StringBuilder(urlNamespace);
                                while (stack.Count != 0)
                                {
                                    sb.Append(stack.Pop());
                                    sb.Append('/');
                                }
                                AddMapping(sb.ToString(), mountPoint);
                                return;
                            }
                        }
                    }
                    // A database that lacks the folder in every settings folder falls back to the
                    // whole library.
                    if (foundDatabase)
                    {
                        AddMapping(urlNamespace, mountPoint);
                    }
                }
            }
            catch (Exception)
            {
                // mapping could not be determined; ignore this folder
            }
        }

        private Boolean IsAddedScope(string iniFilePath, string mountedFolderId, out string folderPath)
        {
            folderPath = null;
            var result = false;
            try
            {
                using (var iniFile = OneDriveIniFile.Open(iniFilePath))
                {
                    folderPath = iniFile.GetAddedScopeFolderName(mountedFolderId);
                    // A null folder name means the file does not list this folder, and the result
                    // is false.
                    return folderPath != null;
                }

            }
            catch (Exception)
            {
                // bad file; retrun 'false'
            }

            return result;
        }

        private void AddMapping(String urlNamespace, String mountPoint)
        {
            // The first mapping is kept in the dictionary; the duplicate only poisons the prefix
            // so GetLocalPath rejects it.
            if (this.urlToLocalPath.ContainsKey(urlNamespace))
            {
                poisonUrls.Add(urlNamespace);       // more than one OneDrive can claim the same URL namespace, which is not supported 
            }
            else
            {
                this.urlToLocalPath.Add(urlNamespace, mountPoint);
            }
        }

        private static String EnsureTrailingSlash(String str)
        {
            if (!str.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                return str + "/";
            }
            else
            {
                return str;
            }
        }
    }
}
