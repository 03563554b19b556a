using System;
using System.ComponentModel;
using System.IO;
using Valmeria.SharedCore;
using ZetaLongPaths;

namespace Valmeria.SharedAddIn
{
	public class FileOpener : IFileOpener
	{
		public FileStream Open(string path, FileAccess fileAccess, FileShare fileShare)
		{
			try
			{
				// Uses a long-path-capable open, so paths beyond the classic limit can be opened.
				return LongPathFile.Open(path, FileMode.Open, fileAccess, fileShare);
			}
			catch (Win32Exception e) when (32 == e.NativeErrorCode)
			{
				// Convert to an IOException, as that is what the other code expects.
				throw new IOException(e.Message, unchecked((int)0x80070020));
			}
		}
	}
}
