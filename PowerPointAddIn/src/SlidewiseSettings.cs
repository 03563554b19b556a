/*
 * Loads every add-in setting from an IPersistSettings store when constructed, reading each with
 * SettingScope.CacheOnly. Boolean and integer values fall back to a default when the read returns
 * null. String values have no fallback and keep whatever ReadString returns. Save writes back only
 * the settable properties. The six get-only properties (EnableExperimentalOneDriveSupport,
 * EnableTestDialogs, MissingFilesTimeout, SuppressCheckForUnsyncedFile, ShowLayoutTypes, Skin) are
 * read once and never written.
 */
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
  class SlidewiseSettings : ISharedSettings
  {
    /// <summary>
    /// These names are the keys used for both reading and writing. Renaming one leaves any value
    /// stored under the old name unread, and the property falls back to its default.
    /// </summary>
    const string ColourPickerLastModelValueName = "ColourPickerLastModel";
    const string EnableAutoUpdatesValueName = "EnableAutoUpdates";
    const string EnableExperimentalOneDriveSupportValueName = "EnableExperimentalOneDriveSupport";
    const string EnableTestDialogsValueName = "EnableTestDialogs";
    const string LastNotificationDateValueName = "LastNotificationDate";
    const string MissingFilesTimeoutValueName = "MissingFilesTimeout";
    const string ShowGroupOnHomeTabValueName = "ShowGroupOnHomeTab";
    const string ShowHexColoursValueName = "ShowHexColours";
    const string ShowImageSizeWarningsValueName = "ShowImageSizeWarnings";
    const string ShowLayoutTypesValueName = "ShowLayoutTypes";
    const string ShowOnPresentationOpenValueName = "ShowOnPresentationOpen";
    const string SkinValueName = "Skin";
    const string SlideSelectModeValueName = "SlideSelectMode";
    const string SuppressCheckForUnsyncedFileValueName = "SuppressCheckForUnsyncedFile";
    const string SuppressCloseFileWarningValueName = "SuppressCloseFileWarning";
    const string SuppressTrialModeOpenPromptValueName = "SuppressTrialModeOpenPrompt";
    const string TargetDisplayHeightValueName = "TargetDisplayHeight";
    const string TargetDisplayWidthValueName = "TargetDisplayWidth";
    const string UpdateCheckLastVersionValueName = "UpdateCheckLastVersion";
    const string UpdateCheckLastVersionNotifiedValueName = "UpdateCheckLastVersionNotified";
    /// <summary>
    /// Kept so that Save writes to the same store the constructor read from.
    /// </summary>
    readonly IPersistSettings persistSettings;

    /// <summary>
    /// Defaults when a value is missing: EnableAutoUpdates, ShowGroupOnHomeTab and
    /// ShowImageSizeWarnings are true. MissingFilesTimeout is 2000, and the target display is
    /// 1920×1080. All other booleans are false.
    /// </summary>
    public SlidewiseSettings(IPersistSettings persistSettings)
    {
      this.persistSettings = persistSettings;
      ColourPickerLastModel = persistSettings.ReadString(ColourPickerLastModelValueName, SettingScope.CacheOnly);
      EnableAutoUpdates = persistSettings.ReadBool(EnableAutoUpdatesValueName, SettingScope.CacheOnly) ?? true;
      EnableExperimentalOneDriveSupport = persistSettings.ReadBool(EnableExperimentalOneDriveSupportValueName, SettingScope.CacheOnly) ?? false;
      EnableTestDialogs = persistSettings.ReadBool(EnableTestDialogsValueName, SettingScope.CacheOnly) ?? false;
      LastNotificationDate = persistSettings.ReadString(LastNotificationDateValueName, SettingScope.CacheOnly);
      MissingFilesTimeout = persistSettings.ReadInt(MissingFilesTimeoutValueName, SettingScope.CacheOnly) ?? 2000;
      ShowGroupOnHomeTab = persistSettings.ReadBool(ShowGroupOnHomeTabValueName, SettingScope.CacheOnly) ?? true;
      ShowHexColours = persistSettings.ReadBool(ShowHexColoursValueName, SettingScope.CacheOnly) ?? false;
      ShowImageSizeWarnings = persistSettings.ReadBool(ShowImageSizeWarningsValueName, SettingScope.CacheOnly) ?? true;
      ShowLayoutTypes = persistSettings.ReadBool(ShowLayoutTypesValueName, SettingScope.CacheOnly) ?? false;
      ShowOnPresentationOpen = persistSettings.ReadBool(ShowOnPresentationOpenValueName, SettingScope.CacheOnly) ?? false;
      Skin = persistSettings.ReadString(SkinValueName, SettingScope.CacheOnly);
      SlideSelectMode = persistSettings.ReadString(SlideSelectModeValueName, SettingScope.CacheOnly);
      SuppressCheckForUnsyncedFile = persistSettings.ReadBool(SuppressCheckForUnsyncedFileValueName, SettingScope.CacheOnly) ?? false;
      SuppressCloseFileWarning = persistSettings.ReadBool(SuppressCloseFileWarningValueName, SettingScope.CacheOnly) ?? false;
      SuppressTrialModeOpenPrompt = persistSettings.ReadBool(SuppressTrialModeOpenPromptValueName, SettingScope.CacheOnly) ?? false;
      TargetDisplayHeight = persistSettings.ReadInt(TargetDisplayHeightValueName, SettingScope.CacheOnly) ?? 1080;
      TargetDisplayWidth = persistSettings.ReadInt(TargetDisplayWidthValueName, SettingScope.CacheOnly) ?? 1920;
      UpdateCheckLastVersion = persistSettings.ReadString(UpdateCheckLastVersionValueName, SettingScope.CacheOnly);
      UpdateCheckLastVersionNotified = persistSettings.ReadString(UpdateCheckLastVersionNotifiedValueName, SettingScope.CacheOnly);
    }

    /// <summary>
    /// Writes 14 values, one for each settable property. Each string is passed as it stands,
    /// including null, and no value is read back.
    /// </summary>
    public void Save()
    {
      persistSettings.WriteString(ColourPickerLastModelValueName, ColourPickerLastModel);
      persistSettings.WriteBool(EnableAutoUpdatesValueName, EnableAutoUpdates);
      persistSettings.WriteString(LastNotificationDateValueName, LastNotificationDate);
      persistSettings.WriteBool(ShowGroupOnHomeTabValueName, ShowGroupOnHomeTab);
      persistSettings.WriteBool(ShowHexColoursValueName, ShowHexColours);
      persistSettings.WriteBool(ShowImageSizeWarningsValueName, ShowImageSizeWarnings);
      persistSettings.WriteBool(ShowOnPresentationOpenValueName, ShowOnPresentationOpen);
      persistSettings.WriteString(SlideSelectModeValueName, SlideSelectMode);
      persistSettings.WriteBool(SuppressCloseFileWarningValueName, SuppressCloseFileWarning);
      persistSettings.WriteBool(SuppressTrialModeOpenPromptValueName, SuppressTrialModeOpenPrompt);
      persistSettings.WriteInt(TargetDisplayHeightValueName, TargetDisplayHeight);
      persistSettings.WriteInt(TargetDisplayWidthValueName, TargetDisplayWidth);
      persistSettings.WriteString(UpdateCheckLastVersionValueName, UpdateCheckLastVersion);
      persistSettings.WriteString(UpdateCheckLastVersionNotifiedValueName, UpdateCheckLastVersionNotified);
    }

    /// <summary>
    /// Get-only, so this and the next four properties keep their loaded or default values for the
    /// lifetime of the object, and Save never writes them.
    /// </summary>
    public bool EnableExperimentalOneDriveSupport { get; }

    public bool EnableTestDialogs { get; }

    /// <summary>
    /// Defaults to 2000 when the store has no value.
    /// </summary>
    public int MissingFilesTimeout { get; }

    public bool SuppressCheckForUnsyncedFile { get; }

    public bool ShowLayoutTypes { get; }

    // The name of the colour picker model we used last time.
    public string ColourPickerLastModel { get; set; }

    /// <summary>
    /// Defaults to true when no value is stored.
    /// </summary>
    public bool EnableAutoUpdates { get; set; }

    /// <summary>
    /// Kept as a string with no parsing here, and null when the store returns none.
    /// </summary>
    public string LastNotificationDate { get; set; }

    /// <summary>
    /// Defaults to true when no value is stored.
    /// </summary>
    public bool ShowGroupOnHomeTab { get; set; }

    // Whether to show colour values as hex (true) or RGB (false).
    public bool ShowHexColours { get; set; }

    // Whether we should show warnings about image size.
    public bool ShowImageSizeWarnings { get; set; }

    // Whether to display the task pane when the presentation opens.
    public bool ShowOnPresentationOpen { get; set; }

    // The selected skin.
    public string Skin { get; }

    /// <summary>
    /// Stored as a raw string with no default.
    /// </summary>
    public string SlideSelectMode { get; set; }

    /// <summary>
    /// Both suppress flags default to false and are saved.
    /// </summary>
    public bool SuppressCloseFileWarning { get; set; }

    /// <summary>
    /// Defaults to false when no value is stored.
    /// </summary>
    public bool SuppressTrialModeOpenPrompt { get; set; }

    // The target (user's) display width in pixels.
    public int TargetDisplayWidth { get; set; }

    // The target (user's) display height in pixels.
    public int TargetDisplayHeight { get; set; }

    /// <summary>
    /// The two version strings are loaded and saved as they are, with no fallback.
    /// </summary>
    public string UpdateCheckLastVersion { get; set; }

    /// <summary>
    /// Saved with the other version string by Save.
    /// </summary>
    public string UpdateCheckLastVersionNotified { get; set; }
  }
}
