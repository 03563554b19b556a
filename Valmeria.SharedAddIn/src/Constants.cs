/*
 * Two small enums: ThinkingAnimation, where every name is 0 or 1, and WebLink, which numbers link
 * targets.
 */
namespace Valmeria.SharedAddIn
{
    public enum ThinkingAnimation
    {
        DoNotShow = 0,
        Show,
        /// <summary>
        /// None and Off alias DoNotShow (0), and every later name aliases Show (1), so only two
        /// distinct values exist.
        /// </summary>
        None = DoNotShow,
        Off = DoNotShow,
        On = Show,
        Start = Show,
        Spinning = Show,
        TickTock = Show,
        Images = Show
    }

    public enum WebLink
    {
        BuyNow = 0,
        ErrorForm,
        KeyInvalid,
        /// <summary>
        /// Value 3 has no name; members after ContactUs count on from 4, so SupportFreeMode is 5
        /// and Help is 6, and changing this number shifts them all.
        /// </summary>
        ContactUs = 4,
        SupportFreeMode,

        Help,
        ContactSupport,
        ViewUpdates,
        SupportAboutSlideMasters,
        SupportCompressImages,
        SupportCompressVideo,
        SupportExcessiveCustomXml,
        SupportFontSubstituted,
        SupportHiddenExcelData,
        SupportGuideSvg,
        SupportGuideWdp,
        SupportAboutReplaceImages,
        SupportFileNotFound,
        SupportExpiredSubscription,
        SupportUnidentifiedContent,
        SupportAboutInk,
        SupportAboutEmbeddedObjects,
        SupportUnsupportedCloudLocation,
        SupportExportSlides,
        SupportDefaultFonts,
        SupportEditingFonts,
        SupportProofingLanguage,
        SupportColours,
        SupportHiddenListStyles,
        SupportExtendTrial,
        FindSimilar,
        ReplaceImageCropHelp,
        SlidewiseStandaloneMigration,
        UserGuide,
        WicHelpReplaceColours,
        /// <summary>
        /// Purchase equals BuyNow (0) and HelpCenter equals Help (6), so each pair compares equal.
        /// </summary>
        Purchase = BuyNow,
        HelpCenter = Help
    }
}
