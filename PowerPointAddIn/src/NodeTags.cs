/*
 * Defines string constants that name categories such as images, media, fonts, colours, links,
 * hidden content and file review settings. Every value begins with "!". Because the members are
 * const, each value is compiled into the code that uses it. Tags compare as ordinary
 * case-sensitive strings, so every value must stay distinct for a tag to identify only one
 * category.
 */
namespace PowerPointAddIn
{
    internal static class NodeTags
    {
        /// <summary>
        /// The five linked tags below, from "!linkedObjects" to "!linkedVideo", all begin with this
        /// value. A StartsWith test against it therefore matches any of them, while an equality
        /// test matches none of them.
        /// </summary>
        public const string LinkedPrefix = "!linked";
        
        public const string Presentation = "!presentation";
        
        public const string EmbeddedObjects = "!embeddedObjects";
        /// <summary>
        /// ChartDataRemoved, "!chartDataRemoved", begins with this value. A prefix test against
        /// EmbeddedChartData would therefore also match that tag, and only an exact comparison
        /// tells the two apart.
        /// </summary>
        public const string EmbeddedChartData = "!chartData";

        public const string LinkedObjects = "!linkedObjects";
        public const string LinkedImages = "!linkedImages";
        public const string LinkedChartData = "!linkedChartData";
        public const string LinkedAudio = "!linkedAudio";
        public const string LinkedVideo = "!linkedVideo";

        public const string Images = "!images";

        public const string VideoCategory = "!videos";
        public const string Audio = "!audio";

        public const string Animations = "!animations";

        public const string Unidentified = "!unidentified";

        public const string HiddenShapes = "!hiddenShapes";
        public const string HiddenData = "!hiddenData";

        public const string Fonts = "!fonts";
        public const string FontStyles = "!fontStyles";
        public const string Languages = "!languages";
        public const string Transitions = "!transitions";
        public const string Tags = "!tags";
        public const string CustomXmlData = "!customXmlData";
        public const string ThemeColours = "!themeColours";
        public const string NonThemeColours = "!nonThemeColours";
        public const string CustomColours = "!customColours";
        public const string ColoursSlides = "!coloursSlides";
        public const string ColoursSlideMasters = "!coloursSlideMasters";
        public const string ColoursOtherMasters = "!coloursOtherMasters";
        public const string ColoursNotesPages = "!coloursNotesPages";
        public const string ActiveMasters = "!activeMasters";
        public const string Thumbnail = "!thumbnail";
        
        public const string UnusedLayouts = "!unusedLayouts";
        public const string UnusedMasters = "!unusedMasters";

        public const string Other = "!other";
        public const string Error = "!error";

        public const string DocumentProperties = "!documentProperties";
        public const string CustomProperties = "!customProperties";

        public const string ExternalLinks = "!externalLinks";
        public const string InternalLinks = "!internalLinks";

        public const string Ink = "!ink";
        /// <summary>
        /// The value is all lower case, so a case-sensitive comparison will not match a spelling
        /// such as "!threeDModels".
        /// </summary>
        public const string ThreeDModels = "!threedmodels";

        public const string ChartDataRemoved = "!chartDataRemoved";

        public const string RevisionTrackingData = "!revTrackingData";

        public const string Comments = "!comments";
        public const string DocumentStructure = "!documentStructure";

        public const string HiddenSlides = "!hiddenSlides";
        public const string HiddenListStyles = "!hiddenListStyles";

        public const string EmptyPlaceholders = "!emptyPlaceholders";
        public const string EmptyNotesPlaceholders = "!emptyNotesPlaceholders";

        /// <summary>
        /// These four autofit values carry a "fileReview" prefix that their member names lack. Code
        /// that compares tags must use the values, not the names.
        /// </summary>
        public const string Autofit = "!fileReviewAutofitNode";
        public const string ShrinkText = "!fileReviewShrinkTextNode";
        public const string ResizeToFit = "!fileReviewResizeToFitNode";
        public const string NoAutofit = "!fileReviewNoAutofit";

        public const string SpeakerNotes = "!speakerNotes";

        public const string RecentColours = "!recentColours";

        public const string Sections = "!sections";

        public const string ZipOverhead = "!zipOverhead";
        public const string Highlights = "!highlights";

        public const string FileReviewContent = "!fileReviewContentNode";
        public const string FileReviewMetadata = "!fileReviewMetadataNode";
        public const string FileReviewSettings = "!fileReviewSettingsNode";
        public const string FileReviewAnimations = "!fileReviewAnimationsNode";
    }
}
