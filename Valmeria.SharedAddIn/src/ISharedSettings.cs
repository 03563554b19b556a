/*
 * Holds the auto-update flag and two update-check version strings, with Save to store them.
 */
namespace Valmeria.SharedAddIn
{
    public interface ISharedSettings
    {
        bool EnableAutoUpdates { get; }

        string UpdateCheckLastVersion { get; set; }

        string UpdateCheckLastVersionNotified { get; set; }

        void Save();
    }
}
