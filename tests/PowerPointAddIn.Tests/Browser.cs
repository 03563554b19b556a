using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace PowerPointAddIn.Tests
{
    /// <summary>
    /// Where Windows' shell would open a page in the browser, Mono 6.8 runs the name given to
    /// Process.Start only as a program, relative to the working directory (README, "What works
    /// differently here"); so each address a test expects gets a script there that logs it.
    /// </summary>
    internal sealed class Browser : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;

        public Browser(params string[] urls)
        {
            foreach (var url in urls)
            {
                var path = Path.Combine(dir, url);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "#!/bin/sh\necho \"$0\" >> '" + Log + "'\n");
                Process.Start("chmod", "+x '" + path + "'").WaitForExit();
            }
            Environment.CurrentDirectory = dir;
        }

        string Log => Path.Combine(dir, "opened.log");

        public string[] Opened => File.Exists(Log) ? File.ReadAllLines(Log).Select(line => line.Substring(dir.Length + 1)).ToArray() : new string[0];

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }
    }
}
