/*
 * Status codes for the add-in and its document, numbered 0 to 10; every name after
 * SubscriptionExpired is an alias that reuses one of those eleven numbers.
 */
namespace Valmeria.SharedAddIn
{
    public enum AddInStatus
    {
        NotSaved = 0,
        Clean,
        Dirty,
        BadFormat,
        TrialExpired,
        Loading,
        Error,
        CloudSavedNotSupported,
        Loaded,
        CloudFileMaybeNotSynced,
        SubscriptionExpired,
        /// <summary>
        /// Aliases equal their targets, so a switch may name only one of each group, and ToString
        /// may print either name.
        /// </summary>
        Analysing = Loading,
        WorkingSlowFileOpen = Loading,
        Ok = Clean,
        Unchanged = Clean,
        Unsaved = Dirty,
        Empty = NotSaved,
        UnsupportedFile = BadFormat,
        FileFetch = CloudSavedNotSupported,
        Unsynced = CloudFileMaybeNotSynced,
        CannotReadFile = TrialExpired,
        FileIsRestricted = SubscriptionExpired
    }
}
