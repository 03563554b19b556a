using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Valmeria.Tests
{
    /// <summary>
    /// A temporary home for the run: Mono's registry stores (fixed once a process first uses the
    /// registry) are pointed into it, and XDG_DATA_HOME/XDG_CONFIG_HOME give the local and roaming
    /// application data folders.
    /// </summary>
    public sealed class TempHome : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public TempHome()
        {
            var keyHandler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler", true);
            foreach (var store in new[] { "user_store", "machine_store" })
                keyHandler.GetField(store, BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, Path.Combine(Dir, store, ".mono", "registry"));
            // The root keys' handlers are cached with the old store's folder: drop them for the new one.
            foreach (var cache in new[] { "key_to_handler", "dir_to_handler" })
                ((System.Collections.IDictionary)keyHandler.GetField(cache, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
            Directory.CreateDirectory(Path.Combine(Dir, "config"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(Dir, true);
        }
    }
}
