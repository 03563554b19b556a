/*
 * Reads and writes named settings as bools, ints, longs and strings. Read results and write values
 * are nullable, and reads take a scope that defaults to PerUser.
 */
namespace Valmeria.SharedAddIn
{
    public enum SettingScope
    {
        PerUser = 0,
        PerMachine,
        /// <summary>
        /// CacheOnly is an alias of PerUser (0), so passing it selects the same scope; only
        /// PerMachine is distinct.
        /// </summary>
        CacheOnly = PerUser
    }

    public interface IPersistSettings
    {
        bool? ReadBool(string name,
                       SettingScope scope = SettingScope.PerUser);

        int? ReadInt(string name,
                     SettingScope scope = SettingScope.PerUser);

        long? ReadLong(string name,
                       SettingScope scope = SettingScope.PerUser);

        string ReadString(string name,
                          SettingScope scope = SettingScope.PerUser);

        void WriteBool(string name,
                       bool? value);

        void WriteInt(string name,
                      int? value);

        void WriteLong(string name,
                       long? value);

        void WriteString(string name,
                         string value);
    }
}
