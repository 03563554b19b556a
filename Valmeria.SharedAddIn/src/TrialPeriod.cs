using System;
using System.IO;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Tracks the trial start in two stored places: a per-user setting and a hidden file under the
    /// roaming application data folder. DateTime.MinValue stands for "expired" in memory and on
    /// disk.
    /// </summary>
    public class TrialPeriod
    {
        // Number of days in trial period before the add-in is no longer enabled
        public const int TrialDays = 30;

        // Used to mangle data in the secondary location
        private const long MangleValue = 1384851177386914165L;

        // Marker to indicate that we have expired.
        private const long ExpiredValue = 3313583675412747279L;

        /// <summary>
        /// Supplies the setting name and file name, so each product keeps its own trial record.
        /// </summary>
        private readonly TrialPeriodProduct product;

        /// <summary>
        /// Holds UTC, or DateTime.MinValue once expired; DaysRemaining is computed from it.
        /// </summary>
        private DateTime trialStartTime;

        public TrialPeriod(IPersistSettings persistSettings, TrialPeriodProduct product) {
            this.product = product;

            // Get the date/times recorded in the primary and secondary locations
            // (null if they didn't exist)
            var primaryTrialStartTime = ReadPrimary(persistSettings);
            // Read before any write, so a missing location can be refilled from the other one.
            var secondaryTrialStartTime = ReadSecondary();

            // Calculate our trial date time as the first defined of
            // the primary, secondary or current UTC
            DateTime? dt = primaryTrialStartTime ?? secondaryTrialStartTime ?? DateTime.UtcNow;

            // If the primary and secondary values exist but are different, take the earlier date
            // A differing value should only arise if the registry value has been hand-edited
            // or the system date or timezone has been changed
            if (primaryTrialStartTime != null && secondaryTrialStartTime != null && primaryTrialStartTime != secondaryTrialStartTime) {
                // The primary differs from the secondary...
                if (primaryTrialStartTime < secondaryTrialStartTime) {
                    // Primary is smaller, so use primary...
                    dt = primaryTrialStartTime;
                    // Nulling the later side makes the write-back below overwrite it with the
                    // earlier date, so both places agree again.
                    secondaryTrialStartTime = null;
                } else {
                    // The secondary is smaller, so use secondary...
                    dt = secondaryTrialStartTime;
                    // Same for the primary: it is rewritten with the earlier secondary value.
                    primaryTrialStartTime = null;
                }
            }

            // If the trial has run out and is not yet marked as expired, or the start date
            // lies in the future, mark the trial as expired
            if (CalculateDaysRemaining(dt.Value) == 0 && DateTime.MinValue != dt.Value
                || (dt.Value > DateTime.UtcNow.AddHours(1))) {
                // The MinValue check above stops an already-expired start from being rewritten on
                // every load. The one-hour margin allows a small clock or timezone shift before a
                // future start counts as tampering.
                dt = DateTime.MinValue;

                // If both locations exist, rewrite the primary with the expired marker
                if (primaryTrialStartTime != null && secondaryTrialStartTime != null) {
                    // Only the primary is nulled here, so only it is rewritten. A secondary that
                    // already existed keeps its earlier stored value.
                    primaryTrialStartTime = null;
                }
            }

            // Reached on first run, when the primary is missing, or when it lost a comparison
            // above.
            if (primaryTrialStartTime == null) {
                // write the current DateTime to the primary location
                WritePrimary(persistSettings, dt.Value);
            }

            if (secondaryTrialStartTime == null) {
                // write the current DateTime to the secondary location
                WriteSecondary(dt.Value);
            }

            // Stored only after both locations have been written, so the in-memory value matches
            // what is persisted.
            trialStartTime = dt.Value;
        }

        public int DaysRemaining => CalculateDaysRemaining(trialStartTime);

        /// <summary>
        /// Counts whole elapsed days and is clamped at zero. For example, a start 10.9 days ago
        /// gives 30 - 10 = 20. A MinValue start gives 0.
        /// </summary>
        private static int CalculateDaysRemaining(DateTime trialStartTime)
        {
            TimeSpan diff = DateTime.UtcNow - trialStartTime;
            // TimeSpan.Days truncates toward zero, so a partial day does not use up a day.
            return Math.Max(TrialDays - diff.Days, 0);
        }

        // .NET value-to-path conversions
        private string GetSecondaryPath()
        {
            // Per-user roaming folder, so the trial is per user, like the primary setting.
            var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appDataPath, product.SecondaryFileName);
        }

        // Int64-to-.NET value conversions
        static private DateTime? ConvertTrialStartTime(long? ft) => ft != null
                ? (((ExpiredValue == ft) ? DateTime.MinValue :
                (DateTime?)SafeDateTimeFromFileTimeUtc(ft.Value)))
                : null;

        // Converts a file time to a DateTime, treating invalid values as expired
        private static DateTime SafeDateTimeFromFileTimeUtc(long ft) {
            try {
                // Values outside the file-time range, such as a corrupted or hand-edited value,
                // throw here and count as expired instead of failing the constructor.
                return DateTime.FromFileTimeUtc(ft);
            } catch(ArgumentOutOfRangeException) {
                return DateTime.MinValue;
            }
        }

        // .NET value to Int64 conversions
        // DateTime.MinValue marks the trial as expired.

        private static long ConvertTrialStartTime(DateTime dt) {
            // The expired marker is written in place of a file time, because MinValue cannot be
            // turned into a UTC file time.
            long returnedValue = ExpiredValue;

            if (DateTime.MinValue != dt) {
                // ToFileTime converts local to UTC. FromFileTimeUtc on read gives back the same
                // instant as a UTC DateTime.
                returnedValue = dt.ToFileTime();
            }

            return returnedValue;
        }

        // Persistance functions

        private DateTime? ReadPrimary(IPersistSettings persistSettings) {
            // Null when the setting is absent, which makes the constructor write the primary.
            return ConvertTrialStartTime(persistSettings.ReadLong(product.ActivationValueName, SettingScope.PerUser));
        }

        private DateTime? ReadSecondary() {
            var path = GetSecondaryPath();
            if (File.Exists(path)) {
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None)) {
                    using (var br = new BinaryReader(fs)) {
                        // Reads the first eight bytes and undoes the XOR applied in
                        // WriteSecondary. A file shorter than eight bytes throws here.
                        return ConvertTrialStartTime(br.ReadInt64() ^ MangleValue);
                    }
                }
            } else {
                // A missing file gives null, not expired, so the constructor creates it.
                return ConvertTrialStartTime(null);
            }
        }

        private void WritePrimary(IPersistSettings persistSettings, DateTime trialStartTime) {
            var ft = ConvertTrialStartTime(trialStartTime);
            persistSettings.WriteLong(product.ActivationValueName, ft);
        }

        private void WriteSecondary(DateTime trialStartTime) {
            var ft = ConvertTrialStartTime(trialStartTime);
            var path = GetSecondaryPath();
            // OpenOrCreate does not truncate, but the value is always eight bytes at offset zero,
            // so it fully replaces the earlier value.
            using (var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) {
                using (var bw = new BinaryWriter(fs)) {
                    bw.Write(ft ^ MangleValue);
                }
            }
            // Attributes are set after the streams close. Opening an existing file that already
            // has these attributes must still succeed for later rewrites.
            File.SetAttributes(path, FileAttributes.Hidden | FileAttributes.System);
        }

    }

}
