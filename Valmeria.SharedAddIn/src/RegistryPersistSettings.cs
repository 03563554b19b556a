using Microsoft.Win32;
using System;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Implementation of IPersistSettings that stores settings in the registry
    /// </summary>
    public class RegistryPersistSettings : IPersistSettings, IDisposable
    {
        /// <summary>
        /// Per-user registry key always stores or reads the setting
        /// </summary>
        private readonly RegistryKey userKey;

        /// <summary>
        /// Per-machine registry key only reads settings; it never stores anything
        /// </summary>
        private readonly RegistryKey machineKey;

        /// <summary>
        /// Object represents registry persistence of settings
        /// </summary>
        /// <param name="keyName">Registry key path, e.g. Software\ValmeRia\NeuXLine</param>
        public RegistryPersistSettings(string keyName)
        {
            // CreateSubKey with writable access creates the per-user key if it is missing, so
            // every write below has a key to store into.
            userKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default)
                                 .CreateSubKey(keyName, true);
            // OpenSubKey returns null when the machine key does not exist, and per-machine reads
            // then report the setting as absent. The key is opened read-only and in the 32-bit
            // view, so on 64-bit Windows it reads the WOW6432Node branch whatever the process
            // bitness.
            machineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)
                                    .OpenSubKey(keyName);
        }

        /// <summary>
        /// Attempts to read a boolean value from the registry
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <param name="scope">Scope defines whether to read from the per-user store or per-machine store</param>
        /// <returns>Boolean value read from the registry, or null if the setting could not be read</returns>
        public bool? ReadBool(string name, SettingScope scope)
        {
            // Booleans are stored as DWORDs, and any nonzero value reads as true, e.g. 2 reads as
            // true.
            if (!ReadValue<int>(name, scope, out var result))
            {
                return null;
            }

            return result != 0;
        }

        /// <summary>
        /// Attempts to read an int value from the registry
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <param name="scope">Scope defines whether to read from the per-user store or per-machine store</param>
        /// <returns>Int value read from the registry, or null if the setting could not be read</returns>
        public int? ReadInt(string name, SettingScope scope)
        {
            if (!ReadValue<int>(name, scope, out var result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Attempts to read a long value from the registry
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <param name="scope">Scope defines whether to read from the per-user store or per-machine store</param>
        /// <returns>Long value read from the registry, or null if the setting could not be read</returns>
        public long? ReadLong(string name, SettingScope scope)
        {
            // A QWORD comes back boxed as long. A DWORD stored under this name fails the type test
            // and reads as null rather than being widened.
            if (!ReadValue<long>(name, scope, out var result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Attempts to read a string value from the registry
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <param name="scope">Scope defines whether to read from the per-user store or per-machine store</param>
        /// <returns>String value read from the registry, or null if the setting could not be read</returns>
        public string ReadString(string name, SettingScope scope)
        {
            // Only values that come back as a string match here. A multi-string value comes back
            // as string[] and reads as null.
            if (!ReadValue<string>(name, scope, out var result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Writes a boolean value to the registry
        /// </summary>
        /// <param name="name">Name of value to write</param>
        /// <param name="value">Value to write, or null to delete the value</param>
        public void WriteBool(string name, bool? value)
        {
            // true is stored as 1 and false as 0. Null deletes the value, so later reads return
            // null.
            WriteValue(name, value != null ? (int?)(value.Value ? 1 : 0) : null, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writes an int value to the registry
        /// </summary>
        /// <param name="name">Name of value to write</param>
        /// <param name="value">Value to write, or null to delete the value</param>
        public void WriteInt(string name, int? value)
        {
            WriteValue(name, value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writes a long value to the registry
        /// </summary>
        /// <param name="name">Name of value to write</param>
        /// <param name="value">Value to write, or null to delete the value</param>
        public void WriteLong(string name, long? value)
        {
            WriteValue(name, value, RegistryValueKind.QWord);
        }

        /// <summary>
        /// Writes a string value to the registry
        /// </summary>
        /// <param name="name">Name of value to write</param>
        /// <param name="value">Value to write, or null to delete the value</param>
        public void WriteString(string name, string value)
        {
            if (value == null)
            {
                // Passing false means deleting a value that is not present does nothing instead of
                // throwing.
                userKey.DeleteValue(name, false);
                return;
            }

            userKey.SetValue(name, value, RegistryValueKind.String);
        }

        /// <summary>
        /// Tries to read a value from the supplied registry key.
        /// </summary>
        /// <typeparam name="T">Expected type of the value</typeparam>
        /// <param name="name">Name of the value to read</param>
        /// <param name="key">Registry key to read from</param>
        /// <param name="result">Value read from the registry, or default if the value was not present or not of the expected type</param>
        /// <returns>True if the requested setting is present and an expected type</returns>
        private bool ReadValue<T>(string name, RegistryKey key, out T result)
        {
            result = default;

            // The pattern test rejects both a missing value (null) and a value stored with another
            // kind, so a wrong kind reads as absent rather than throwing.
            if (key.GetValue(name) is T actual)
            {
                result = actual;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries to read a value from the per-user or per-machine registry key, depending on the scope.
        /// </summary>
        /// <typeparam name="T">Expected type of the value</typeparam>
        /// <param name="name">Name of the value to read</param>
        /// <param name="scope">Determines whether to read from the per-user or per-machine registry key</param>
        /// <param name="result">Value read from the registry, or default if the value was not present or not of the expected type</param>
        /// <returns>True if the requested setting is present and an expected type</returns>
        private bool ReadValue<T>(string name, SettingScope scope, out T result)
        {
            result = default;

            var key = scope == SettingScope.PerUser
                ? userKey
                : machineKey;

            // A missing machine key gives false, so callers see null instead of an exception.
            return key != null && ReadValue(name, key, out result);
        }

        /// <summary>
        /// Writes a value to the per-user registry key. The value is converted to the appropriate type to store, or deleted it it is null.
        /// </summary>
        /// <typeparam name="T">Type of the value - must be a valid struct type</typeparam>
        /// <param name="name">Name of the value to write</param>
        /// <param name="value">>Value to write, or null to delete the value</param>
        /// <param name="kind">Registry kind to store the value as</param>
        private void WriteValue<T>(string name, T? value, RegistryValueKind kind) where T : struct
        {
            // A null value deletes the setting, so later reads return null.
            if (value == null)
            {
                userKey.DeleteValue(name, false);
                return;
            }

            // Boxing a non-null Nullable<T> boxes the underlying int or long, which matches the
            // DWord or QWord kind passed in.
            userKey.SetValue(name, value, kind);
        }

        /// <summary>
        /// The finalizer releases nothing itself. Dispose(false) leaves the keys alone because they
        /// may already have been finalized.
        /// </summary>
        ~RegistryPersistSettings()
        {
            Dispose(false);
        }

        /// <summary>
        /// Performs disposal operations
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The keys are closed only on an explicit Dispose, and both may be null.
                if (disposing)
                {
                    userKey?.Dispose();
                    machineKey?.Dispose();
                }
            }

            disposed = true;
        }
    }
}
