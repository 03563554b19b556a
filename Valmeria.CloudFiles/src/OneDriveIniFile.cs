/*
 * Parses a sync settings .ini file into a map from folder id to added-scope folder name. The
 * constructor reads the whole stream once, so later lookups are only dictionary reads. Open(path)
 * owns and disposes its file stream, while Open(Stream) leaves the stream to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Valmeria.CloudFiles
{
    class OneDriveIniFile : IDisposable
    {
        private readonly Stream stream;
        private readonly bool isOwnStream;
        private readonly Dictionary<string, string> addedScopeFolderNames;
        private OneDriveIniFile(Stream stream, bool isOwnStream)
        {
            this.stream = stream;
            this.isOwnStream = isOwnStream;
            if (!stream.CanRead || !stream.CanSeek)
                throw new ArgumentException("Stream must be readable and seekable", "stream");

            addedScopeFolderNames = ScanForFolderNames(stream);
        }
        public static OneDriveIniFile Open(string path)
        {
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing.
            return new OneDriveIniFile(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), true);
        }
        public static OneDriveIniFile Open(Stream stream)
        {
            return new OneDriveIniFile(stream, false);
        }
        public string GetAddedScopeFolderName(string folderId)
        {
            var ret = (string)null;
            string folderName;
            if (addedScopeFolderNames.TryGetValue(folderId, out folderName))
                ret = folderName;
            return ret;
        }
        /// <summary>
        /// A byte-order mark, if present, overrides the UTF-16 LE default, and the reader leaves
        /// the stream open for its owner to dispose.
        /// </summary>
        private static Dictionary<string, string> ScanForFolderNames(Stream stream)
        {
            var folderNames = new Dictionary<string, string>();
            // Group 1 is the hex id after the first number; group 2 is the text between the last
            // two quotes on the line. Example: AddedScope = 1 ABC123 x "Shared Docs" maps ABC123
            // to Shared Docs. A later line with the same id overwrites an earlier one.
            var iniRegex = new Regex("^AddedScope\\s*=\\s*[0-9]+\\s+([0-9a-fA-F]+).*\"(.*?)\"\\s*$");
            // OneDrive seems to always use 'utf-16' LE encoding .ini files, even if they don't start with a BOM
            using (var reader = new StreamReader(stream, Encoding.Unicode, true, 1024, true)) {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var match = iniRegex.Match(line);
                    if (match.Success)
                    {
                        var folderId = match.Groups[1].Value;
                        var folderPath = match.Groups[2].Value;
                        folderNames[folderId] = folderPath;
                    }
                }
            }
            return folderNames;
        }

        public void Dispose()
        {
            if (isOwnStream) stream.Dispose();
        }
    }
}
