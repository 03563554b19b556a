namespace PowerPointAddIn
{
    /// <summary>
    /// DoNotShow is value zero, so an uninitialised field of this type means no animation.
    /// </summary>
    internal enum ThinkingAnimation
    {
        /// <summary>
        /// Never show any thinking animations, even if the code is waiting
        /// </summary>
        DoNotShow,

        /// <summary>
        /// Show a thinking animation when the code needs to wait a long time
        /// </summary>
        Show
    }

    /// <summary>
    /// Values are implicit and follow declaration order, with NotSaved as zero and the default. Add
    /// new states at the end so stored or compared numbers keep their meaning.
    /// </summary>
    internal enum SlidewiseStatus
    { 
        NotSaved,
        Clean,
        Dirty,
        BadFormat,
        TrialExpired,
        Loading,
        Error,
        CloudSavedNotSupported,
        Loaded,
        CloudFileMaybeNotSynced,
        SubscriptionExpired
    }

    /// <summary>
    /// Reads accept a scope but writes take none, so a write cannot choose between per-user and
    /// per-machine storage through this contract. Values are nullable, and strings are reference
    /// types.
    /// </summary>
    internal interface IPersistSettings
    {
        /// <summary>
        /// The scope parameter is named global but defaults to PerUser, so a call that leaves it
        /// out reads the per-user value.
        /// </summary>
        bool? ReadBool(string name, SettingScope global = SettingScope.PerUser);

        int? ReadInt(string name, SettingScope global = SettingScope.PerUser);

        long? ReadLong(string name, SettingScope global = SettingScope.PerUser);

        string ReadString(string name, SettingScope global = SettingScope.PerUser);

        void WriteBool(string name, bool? value);

        void WriteInt(string name, int? value);

        void WriteLong(string name, long? value);

        void WriteString(string name, string value);
    }

    /// <summary>
    /// PerUser is zero, which matches the default used by every read method.
    /// </summary>
    internal enum SettingScope
    {
        PerUser,
        PerMachine
    }

    /// <summary>
    /// BuyNow, ErrorForm and KeyInvalid take 0 to 2, and ContactUs is pinned to 4, so 3 is unused.
    /// Every member after ContactUs counts up from 4, so inserting a member before the end shifts
    /// all later values.
    /// </summary>
    internal enum WebLink
    {
        /// <summary>
        /// Shopping cart link, available for Snag or NetForCe
        /// </summary>
        BuyNow,

        /// <summary>
        /// Error form
        /// </summary>
        ErrorForm,

        /// <summary>
        /// Link to send the user if they have an unregistered key
        /// </summary>
        KeyInvalid,

        /// <summary>
        /// Contact us link
        /// </summary>
        ContactUs = 4,

        /// <summary>
        /// Support center link to learn about why Slidewise is in free mode
        /// </summary>
        SupportFreeMode,

        /// <summary>
        /// Where to send the user to view the help documentation, FAQ, etc.
        /// </summary>
        Help,

        /// <summary>
        /// Form to contact support
        /// </summary>
        ContactSupport,

        /// <summary>
        /// Ability to send feedback periodically when your paid subscription ends
        /// </summary>
        SendFeedback,

        /// <summary>
        /// Where to send a user to download updated software
        /// </summary>
        ViewUpdates,

        /// <summary>
        /// What is a slide master?
        /// </summary>
        SupportAboutSlideMasters,

        /// <summary>
        /// What happens during image compression?
        /// </summary>
        SupportCompressImages,

        /// <summary>
        /// What happens during video compression?
        /// </summary>
        SupportCompressVideo,

        /// <summary>
        /// What is an excessive lock on custom XML data?
        /// </summary>
        SupportExcessiveCustomXml,

        /// <summary>
        /// What is font substitution?
        /// </summary>
        SupportFontSubstituted,

        /// <summary>
        /// What is hidden excel data?
        /// </summary>
        SupportHiddenExcelData,

        /// <summary>
        /// Should I compress SVGs?
        /// </summary>
        SupportGuideSvg,

        /// <summary>
        /// Should I compress WDP images?
        /// </summary>
        SupportGuideWdp,

        /// <summary>
        /// What about replacing images?
        /// </summary>
        SupportAboutReplaceImages,

        /// <summary>
        /// What does a file not found issue mean?
        /// </summary>
        SupportFileNotFound,

        /// <summary>
        /// What happens with an expired subscription
        /// </summary>
        SupportExpiredSubscription,

        /// <summary>
        /// What does unidentified content mean?
        /// </summary>
        SupportUnidentifiedContent,

        /// <summary>
        /// Why can't we compress ink?
        /// </summary>
        SupportAboutInk,

        /// <summary>
        /// What are those embedded excel workbooks?
        /// </summary>
        SupportAboutEmbeddedObjects,

        /// <summary>
        /// What does an unsupported file system mean?
        /// </summary>
        SupportUnsupportedCloudLocation,

        /// <summary>
        /// What about slide exports?
        /// </summary>
        SupportExportSlides,

        /// <summary>
        /// Default font options
        /// </summary>
        SupportDefaultFonts,

        /// <summary>
        /// Do the font options limit editing?
        /// </summary>
        SupportEditingFonts
    }
}
