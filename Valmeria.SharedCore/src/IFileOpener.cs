using System.IO;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// Opens an existing file; lets the host decide how (e.g. long paths).
    /// </summary>
    public interface IFileOpener
    {
        FileStream Open(string path, FileAccess fileAccess, FileShare fileShare);
    }
}
