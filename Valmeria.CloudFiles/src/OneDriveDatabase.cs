/*
 * Reads folder records from a sync database file through a read-only SQLite connection that is
 * opened on construction and closed on Dispose. AddFolderMapping calls FindFolderById repeatedly
 * to climb from a folder up to its root.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Valmeria.CloudFiles
{
    class OneDriveDatabase : IDisposable
    {
        private readonly SQLiteConnection conn;
        private OneDriveDatabase(string path) {
            // Read Only leaves the database file unmodified; Open throws if the connection cannot
            // be opened.
            conn = new SQLiteConnection("Data Source=" + path + ";Read Only=True");
            conn.Open();
        }
        public static OneDriveDatabase Open(string path) {
            return new OneDriveDatabase(path);
        }
        /// <summary>
        /// Returns the first row of od_ClientFolder_Records whose resourceID equals the id, or null
        /// when none does; the id is bound as a parameter rather than spliced into the SQL.
        /// </summary>
        public FolderRecord FindFolderById(string folderId) {
            using (var cmd = conn.CreateCommand()) {
                cmd.CommandText = "SELECT resourceID, parentResourceID, folderName FROM od_ClientFolder_Records WHERE resourceID=@folderId";
                cmd.Parameters.Add("@folderId", DbType.String).Value = folderId;
                using (var rdr = cmd.ExecuteReader()) {
                    if (rdr.Read())
                        return new FolderRecord(rdr.GetString(0), rdr.GetString(1), rdr.GetString(2));
                }
            }
            return null;
        }
        public void Dispose()
        {
            if (conn != null) conn.Dispose();
        }
        internal class FolderRecord {
            public FolderRecord(string itemId, string parentId, string name)
            {
                ItemId = itemId;
                ParentId = parentId;
                Name = name;
            }
            public string ItemId { get; private set; }
            public string ParentId { get; private set; }
            public string Name { get; private set; }
        }
    }
}
