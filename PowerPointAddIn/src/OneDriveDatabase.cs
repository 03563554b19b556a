/*
 * Opens a SQLite database file read-only and looks up folder rows by resource ID. A match becomes
 * a FolderRecord holding its ID, parent ID and name. The connection stays open from Open until
 * Dispose.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace PowerPointAddIn
{
	internal class OneDriveDatabase : IDisposable
	{
		private readonly SQLiteConnection conn;

		private OneDriveDatabase(string path)
		{
			conn = new SQLiteConnection("Data Source=" + path + ";Read Only=True");
			conn.Open();
		}

		public static OneDriveDatabase Open(string path)
		{
			return new OneDriveDatabase(path);
		}

		public FolderRecord FindFolderById(string folderId)
		{
			using (var sqlCommand = conn.CreateCommand())
			{
				// The ID is bound as a parameter, and only the first matching row is read.
				sqlCommand.CommandText = "SELECT resourceID, parentResourceID, folderName FROM od_ClientFolder_Records WHERE resourceID=@folderId";
				sqlCommand.Parameters.Add("@folderId", DbType.String).Value = folderId;

				using (var sqlReader = sqlCommand.ExecuteReader())
				{
					if (sqlReader.Read())
					{
						// All three columns are read with GetString, so each must hold text.
						return new FolderRecord(sqlReader.GetString(0), sqlReader.GetString(1), sqlReader.GetString(2));
					}
				}
			}
			
			// Reached when no row has the given resourceID.
			return null;
		}

		#region IDisposable Support

		public void Dispose()
		{
			conn?.Dispose();
		}

		#endregion

		internal class FolderRecord
		{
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
