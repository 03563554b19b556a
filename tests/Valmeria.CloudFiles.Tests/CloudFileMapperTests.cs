using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace Valmeria.CloudFiles.Tests
{
    /// <summary>
    /// A temporary home for the run: Mono's user registry store (fixed once a process first uses
    /// the registry) is pointed into it, and XDG_DATA_HOME gives the local application data folder.
    /// </summary>
    public sealed class TempHome : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "cloudfiles-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public TempHome()
        {
            typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler", true)
                .GetField("user_store", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Path.Combine(Dir, ".mono", "registry"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "data"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Writes sync-engine entries where CloudFileMapper reads them, inside the temporary home.
    /// </summary>
    public class CloudFileMapperTests : IClassFixture<TempHome>, IDisposable
    {
        private const string EnginesKey = @"SOFTWARE\SyncEngines\Providers\OneDrive";
        private const string TeamUrl = "https://contoso.sharepoint.com/sites/Team/Shared Documents";
        private const string FolderId = "0123456789abcdef0123456789abcdef";
        private readonly string home;

        public CloudFileMapperTests(TempHome tempHome)
        {
            home = tempHome.Dir;
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\SyncEngines", false);
            SQLiteConnection.ClearAllPools();
            if (Directory.Exists(Path.Combine(home, "data")))
                Directory.Delete(Path.Combine(home, "data"), true);
        }

        private string AddEngine(string name, string libraryType, string urlNamespace, string cid = null, string isFolderScope = null)
        {
            var mountPoint = Path.Combine(home, "mounts", name);
            using (var key = Registry.CurrentUser.CreateSubKey(EnginesKey + @"\" + name))
            {
                key.SetValue("LibraryType", libraryType);
                key.SetValue("UrlNamespace", urlNamespace);
                key.SetValue("MountPoint", mountPoint);
                if (cid != null)
                    key.SetValue("CID", cid);
                if (isFolderScope != null)
                    key.SetValue("IsFolderScope", isFolderScope);
            }
            return mountPoint;
        }

        private string AccountDir()
        {
            var dir = Path.Combine(home, "data", "Microsoft", "OneDrive", "settings", "Business1");
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void MapsPersonalOneDriveUrlToMountPoint()
        {
            var mountPoint = AddEngine("Personal", "personal", "https://d.docs.live.net", cid: "1a2b3c4d5e6f7a8b");

            var path = new CloudFileMapper().GetLocalPath("https://d.docs.live.net/1a2b3c4d5e6f7a8b/Documents/Plan^M1.pptx");

            Assert.Equal(Path.Combine(mountPoint, "Documents", "Plan+1.pptx"), path);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MapsFolderScopedLibraryFromSettingsOrDatabase(bool fromDatabase)
        {
            var mountPoint = AddEngine(FolderId, "teamsite", TeamUrl, isFolderScope: "1");
            var accountDir = AccountDir();
            if (fromDatabase)
                WriteFolderRecords(Path.Combine(accountDir, "SyncEngineDatabase.db"));
            else
                File.WriteAllText(Path.Combine(accountDir, "a1b2c3d4-e5f6-a7b8-c9d0-e1f2a3b4c5d6.ini"),
                    "AddedScope = 1 " + FolderId + " 5 \"Team\" \"Reports/Q3\"\r\n", Encoding.Unicode);

            var path = new CloudFileMapper().GetLocalPath(TeamUrl + "/Reports/Q3/Deck.pptx");

            Assert.Equal(Path.Combine(mountPoint, "Deck.pptx"), path);
        }

        private static void WriteFolderRecords(string dbPath)
        {
            using (var conn = new SQLiteConnection("Data Source=" + dbPath))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE od_ClientFolder_Records (resourceID TEXT, parentResourceID TEXT, folderName TEXT);"
                        + "INSERT INTO od_ClientFolder_Records VALUES (@id, 'parent1', 'Q3'), ('parent1', 'root1', 'Reports')";
                    cmd.Parameters.AddWithValue("@id", FolderId);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void ReturnsLocalPathUnchanged()
        {
            Assert.Equal("/home/user/Deck.pptx", new CloudFileMapper().GetLocalPath("/home/user/Deck.pptx"));
        }

        [Fact]
        public void ThrowsWithPathWhenNoMountCoversUrl()
        {
            AddEngine("Team", "teamsite", TeamUrl);
            var url = "https://contoso.sharepoint.com/sites/Other/Shared Documents/Deck.pptx";

            var ex = Assert.Throws<CloudFileMapperException>(() => new CloudFileMapper().GetLocalPath(url));

            Assert.Equal(url, ex.Data["path"]);
        }
    }
}
