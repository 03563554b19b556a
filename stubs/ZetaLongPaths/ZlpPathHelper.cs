// Stand-in for ZetaLongPaths.ZlpPathHelper: the called path helpers over System.IO.
using System.IO;

namespace ZetaLongPaths
{
    public static class ZlpPathHelper
    {
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        public static string GetFullPath(string path)
        {
            return Path.GetFullPath(path);
        }

        public static string GetDirectoryPathNameFromFilePath(string filePath)
        {
            return Path.GetDirectoryName(filePath);
        }

        // No 8.3 names outside Windows: the short and the long form are both the full path.
        public static string GetShortPath(string path)
        {
            return Path.GetFullPath(path);
        }

        public static string GetLongPath(string path)
        {
            return Path.GetFullPath(path);
        }
    }
}
