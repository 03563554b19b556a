using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Represents a presentation.
    /// </summary>
    public partial class PresentationFile
    {
        /// <summary>
        /// Gets a collection of embedded chart data (Excel files attached to charts).
        /// </summary>
        public ReadOnlyCollection<EmbeddedChartData> EmbeddedCharts => CollectionProperty<EmbeddedChartData>();

        /// <summary>
        /// Gets a collection of embedded objects.
        /// </summary>
        public ReadOnlyCollection<EmbeddedObject> EmbeddedObjects => CollectionProperty<EmbeddedObject>();

        /// <summary>
        /// Gets a collection of fonts.
        /// </summary>
        public ReadOnlyCollection<Font> Fonts => CollectionProperty<Font>();

        /// <summary>
        /// Gets a collection of external links.
        /// </summary>
        public ReadOnlyCollection<ExternalLink> ExternalLinks => CollectionProperty<ExternalLink>();

        /// <summary>
        /// Gets a collection of internal links.
        /// </summary>
        public ReadOnlyCollection<InternalLink> InternalLinks => CollectionProperty<InternalLink>();

        /// <summary>
        /// Gets a collection of images.
        /// </summary>
        public ReadOnlyCollection<Image> Images => CollectionProperty<Image>();

        /// <summary>
        /// Gets a collection of ink marks.
        /// </summary>
        public ReadOnlyCollection<Ink> InkMarks => CollectionProperty<Ink>();

        /// <summary>
        /// Gets a collection of languages.
        /// </summary>
        public ReadOnlyCollection<Language> Languages => CollectionProperty<Language>();

        /// <summary>
        /// Gets a collection of non-theme colours.
        /// </summary>
        public ReadOnlyCollection<Colour> NonThemeColours => CollectionProperty<Colour>();

        /// <summary>
        /// Gets a collection of 3D models.
        /// </summary>
        public ReadOnlyCollection<ThreeDModel> ThreeDModels => CollectionProperty<ThreeDModel>();

        /// <summary>
        /// Gets a collection of unidentified parts.
        /// </summary>
        public ReadOnlyCollection<UnidentifiedPart> UnidentifiedParts => CollectionProperty<UnidentifiedPart>();

        /// <summary>
        /// Gets a collection of videos.
        /// </summary>
        public ReadOnlyCollection<Video> Videos => CollectionProperty<Video>();

        /// <summary>
        /// Gets a collection of audio clips within the document that reference an embedded file.
        /// </summary>
        public ReadOnlyCollection<LinkedAudioClip> LinkedAudioClips => CollectionProperty<LinkedAudioClip>();

        /// <summary>
        /// Gets a collection of charts within the document that reference an embedded file.
        /// </summary>
        public ReadOnlyCollection<LinkedChartData> LinkedCharts => CollectionProperty<LinkedChartData>();

        /// <summary>
        /// Gets a collection of images within the document that reference an embedded file.
        /// </summary>
        public ReadOnlyCollection<LinkedImage> LinkedImages => CollectionProperty<LinkedImage>();

        /// <summary>
        /// Gets a collection of embedded objects within the document that reference an embedded file.
        /// </summary>
        public ReadOnlyCollection<LinkedObject> LinkedObjects => CollectionProperty<LinkedObject>();

        /// <summary>
        /// Gets a collection of videos within the document that reference an embedded file.
        /// </summary>
        public ReadOnlyCollection<LinkedVideo> LinkedVideos => CollectionProperty<LinkedVideo>();

        /// <summary>
        /// Gets a collection of all linked media objects within the document.
        /// </summary>
        public ReadOnlyCollection<LinkedMediaObject> LinkedMediaObjects => CollectionProperty<LinkedMediaObject>();

        /// <summary>
        /// Keyed by part identifier, so a part added twice under the same key can be held only
        /// once. Every typed collection and every hidden-data size below is derived from this one
        /// store.
        /// </summary>
        private readonly Dictionary<string, MediaObject> mediaObjects = new Dictionary<string, MediaObject>();

        /// <summary>
        /// Creates a collection based on a property in the presentation file.
        /// </summary>
        private ReadOnlyCollection<T> CollectionProperty<T>() where T : MediaObject
        {
            // Each call builds a new list from the dictionary, so the returned collection is a
            // snapshot and does not track later additions. Order follows dictionary enumeration,
            // not insertion order by any guarantee. A type check with "is T" also matches
            // subclasses, so a derived media type shows up in its base type's collection as well
            // as its own.
            return new ReadOnlyCollection<T>(mediaObjects.Where(x => x.Value is T).Select(x => x.Value as T).ToList());
        }

        // sizes are in bytes
        /// <summary>
        /// Gets the total size of all thumbnails.
        /// </summary>
        public long ThumbnailSize { get; private set; }

        /// <summary>
        /// Gets the total size of all media.
        /// </summary>
        public long Size { get; private set; }

        /// <summary>
        /// Gets the amount of custom XML.
        /// </summary>
        /// <remarks>
        /// This method counts every occurrence of custom XML, so it could be accessed more than once.
        /// </remarks>
        public int CustomXmlCount
        {
            get
            {
                // Counts parts, not references. A part reached from several places is still
                // counted once here because it is stored once under its key.
                return mediaObjects.Values.OfType<HiddenDataPart>().Where(obj => obj.DataType == HiddenDataType.CustomXml).Count();
            }
        }

        /// <summary>
        /// Gets the total size of all custom XML.
        /// </summary>
        /// <remarks>
        /// This method counts every occurrence of custom XML, so it could be accessed more than once.
        /// </remarks>
        public long CustomXmlSize
        {
            get
            {
                // Sums part sizes as stored. Returns zero when there is no custom XML, since Sum
                // over an empty sequence yields 0.
                return mediaObjects.Values.OfType<HiddenDataPart>().Where(obj => obj.DataType == HiddenDataType.CustomXml).Sum(obj => obj.Size);
            }
        }

        /// <summary>
        /// Gets the total size of all the document structure.
        /// </summary>
        public long DocumentStructureSize { get; private set;  }

        /// <summary>
        /// Gets the total size of revision tracking data.
        /// </summary>
        public long RevisionTrackingSize
        {
            get
            {
                // Same filtering as custom XML but for revision tracking parts; this total is
                // computed on every read rather than cached.
                return mediaObjects.Values.OfType<HiddenDataPart>()
                    .Where(obj => HiddenDataType.RevisionTracking == obj.DataType)
                    .Sum(obj => obj.Size);
            }
        }

        /// <summary>
        /// Gets the total size of tags.
        /// </summary>
        public long TagsSize
        {
            get
            {
                // Computed on each access from the current store, so the value changes if parts
                // are added after loading.
                return mediaObjects.Values.OfType<HiddenDataPart>()
                    .Where(obj => HiddenDataType.Tags == obj.DataType)
                    .Sum(obj => obj.Size);
            }
        }

        /// <summary>
        /// Gets the total size of the Zip overhead.
        /// </summary>
        public long ZipOverheadSize { get; private set; }

        /// <summary>
        /// Gets a value that indicates whether any fonts are embedded in the presentation.
        /// </summary>
        public bool FontsEmbedded { get; private set; }

        /// <summary>
        /// Gets a value that indicates whether any fonts are unembedded but subsetted in the presentation.
        /// </summary>
        public bool FontsSubsetted { get; private set; }

        /// <summary>
        /// Gets a value that indicates whether the presentation has any embedded fonts with restrictions.
        /// </summary>
        public bool HasRestrictedFonts { get; private set; }

        /// <summary>
        /// Gets a read-only collection of the slide masters.
        /// </summary>
        public ReadOnlyCollection<SlideMaster> SlideMasters => new ReadOnlyCollection<SlideMaster>(slideMasters);

        /// <summary>
        /// Gets the handout master or null.
        /// </summary>
        public HandoutMaster HandoutMaster => handoutMaster;

        /// <summary>
        /// Gets the notes master.
        /// </summary>
        public NotesMaster NotesMaster => notesMaster;

        /// <summary>
        /// Gets the colour scheme name that's referred to by the specified container.
        /// </summary>
        public string GetColourSchemeName(MediaRefContainerRef containerRef)
        {
            // A null container yields null rather than throwing, matching the result for an
            // unknown container.
            if (containerRef == null)
                return null;
            // TryGetValue leaves the out value null when the key is missing. An empty stored name
            // is also turned into null, so callers only need to check for null.
            colourSchemeNameByUniqueName.TryGetValue(containerRef.UniqueName, out var colourSchemeName);
            return string.IsNullOrEmpty(colourSchemeName) ? null : colourSchemeName;
        }

        /// <summary>
        /// Gets a read-only collection of the comment slides.
        /// </summary>
        public ReadOnlyCollection<Slide> CommentSlides => new ReadOnlyCollection<Slide>(commentSlides);

        /// <summary>
        /// Gets a read-only collection of the hidden slides.
        /// </summary>
        public ReadOnlyCollection<Slide> HiddenSlides => new ReadOnlyCollection<Slide>(hiddenSlides);

        /// <summary>
        /// Gets a read-only collection of the notes slides.
        /// </summary>
        public ReadOnlyCollection<NotesSlideRef> NotesSlides => new ReadOnlyCollection<NotesSlideRef>(notesSlides);

        /// <summary>
        /// Gets a reference-only read-only collection of the presentation's slides.
        /// </summary>
        public ReadOnlyCollection<Slide> Slides => new ReadOnlyCollection<Slide>(slides);

        /// <summary>
        /// Gets a read-only collection of the presentation's empty placeholders.
        /// </summary>
        public ReadOnlyCollection<ShapeRef> EmptyPlaceholders => new ReadOnlyCollection<ShapeRef>(emptyPlaceholders);

        /// <summary>
        /// Gets a read-only collection of the presentation's empty notes placeholders.
        /// </summary>
        public ReadOnlyCollection<ShapeRef> EmptyNotesPlaceholders => new ReadOnlyCollection<ShapeRef>(emptyNotesPlaceholders);

        /// <summary>
        /// Gets a read-only collection of the presentation's hidden shapes.
        /// </summary>
        public ReadOnlyCollection<ShapeRef> HiddenShapes => new ReadOnlyCollection<ShapeRef>(hiddenShapes);

        /// <summary>
        /// Gets a read-only collection of the presentation's shapes with theme overrides.
        /// </summary>
        public ReadOnlyCollection<ShapeRef> ShapesWithThemeOverrides => new ReadOnlyCollection<ShapeRef>(shapesWithThemeOverrides);

        /// <summary>
        /// Gets a read-only collection of the presentation's shapes with No AutoFit (text never overflows).
        /// </summary>
        public ReadOnlyCollection<ShapeRef> ShapesWithNoAutofit => new ReadOnlyCollection<ShapeRef>(shapesWithNoAutofit);

        /// <summary>
        /// Gets a read-only collection of the presentation's shapes with "Shrink text on overflow".
        /// </summary>
        public ReadOnlyCollection<ShapeRef> ShapesWithShrinkText => new ReadOnlyCollection<ShapeRef>(shapesWithShrinkText);

        /// <summary>
        /// Gets a read-only collection of the presentation's shapes with "Resize shape to fit text".
        /// </summary>
        public ReadOnlyCollection<ShapeRef> ShapesWithResizeToFit => new ReadOnlyCollection<ShapeRef>(shapesWithResizeToFit);

        public ReadOnlyCollection<ShapeRef> ShapesWithHiddenListStyles => new ReadOnlyCollection<ShapeRef>(shapesWithHiddenListStyles);

        /// <summary>
        /// Gets the font style of the specified font styles or null if no matches found.
        /// </summary>
        /// <returns>The font style of the specified font styles or null if no matches found.</returns>
        public FontStyle GetFontStyle(FontStyles fontStyles)
        {
            // Returns null for styles with no entry instead of throwing, so callers must handle a
            // missing match.
            if (!fontStylesLookup.TryGetValue(fontStyles, out var fontStyleObj))
                return null;
            return fontStyleObj;
        }

        public ReadOnlyCollection<MediaRefContainerRef> AnimatedSlides => new ReadOnlyCollection<MediaRefContainerRef>(animatedSlides);
    }

    /// <summary>
    /// The presentation itself acts as a container with the fixed unique name "presentation", so
    /// references can point at the whole file as well as at slides or shapes.
    /// </summary>
    public class PresentationRef : MediaRefContainerRef
    {
        internal PresentationRef() : base(ObjectRefType.Presentation, "presentation")
        {
        }
    }

    /// <summary>
    /// Represents a shape reference.
    /// </summary>
    public class ShapeRef : MediaRef
    {
        /// <summary>
        /// The unique name nests under the parent's unique name, for example parent "slide3" and id
        /// 7 give "slide3/7". Shape ids are therefore only unique within one container, and parent
        /// must be non-null here.
        /// </summary>
        internal ShapeRef(MediaRefContainerRef parent, uint id, string name, bool hidden) : base(ObjectRefType.Shape, $"{parent.UniqueName}/{id}", parent)
        {
            Id = id;
            Name = name;
            Hidden = hidden;
        }

        /// <summary>
        /// Gets a value that indicates whether the shape is hidden.
        /// </summary>
        public bool Hidden { get; }

        /// <summary>
        /// Gets the Id of the shape.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Gets the name of the shape.
        /// </summary>
        public string Name { get; }
    }

    /// <summary>
    /// Represents a presentation slide.
    /// </summary>
    public class Slide : SlideRef
    {
        /// <summary>
        /// Slide adds nothing to SlideRef. The public reference type and the concrete slide share
        /// the same unique name scheme through the base constructor.
        /// </summary>
        internal Slide(int slideIndex) : base(slideIndex)
        {
        }
    }

    /// <summary>
    /// Represents a presentation slide layout.
    /// </summary>
    public class SlideLayout : SlideLayoutRef
    {
        private List<Slide> slides = new List<Slide>();
        private string layoutType;

        internal SlideLayout(SlideMaster slideMaster, int slideLayoutNumber, string name, string type) : base(slideMaster, slideLayoutNumber, name)
        {
            layoutType = type;
        }

        /// <summary>
        /// Slides are appended in call order with no duplicate check. Adding the same slide twice
        /// lists it twice, and that also keeps the owning master active.
        /// </summary>
        internal void AddSlide(Slide slide)
        {
            slides.Add(slide);
        }

        /// <summary>
        /// Gets a read-only collection of the slides associated with this slide layout.
        /// </summary>
        public ReadOnlyCollection<Slide> Slides => new ReadOnlyCollection<Slide>(slides);

        public string LayoutType => layoutType;
    }

    /// <summary>
    /// Represents a slide layout.
    /// </summary>
    public class SlideLayoutRef : MediaRefContainerRef
    {
        /// <summary>
        /// The unique name combines master and layout numbers, for example master 2 and layout 5
        /// give "slideLayout2-5". The number alone is not unique across masters.
        /// </summary>
        internal SlideLayoutRef(SlideMasterRef slideMaster, int slideLayoutNumber, string slideLayoutName) : base(ObjectRefType.SlideLayout, $"slideLayout{slideMaster.MasterNumber}-{slideLayoutNumber}")
        {
            SlideMaster = slideMaster;
            SlideLayoutNumber = slideLayoutNumber;
            Name = slideLayoutName;
        }

        public SlideMasterRef SlideMaster { get; }

        /// <summary>
        /// Gets the slide layout number.
        /// </summary>
        public int SlideLayoutNumber { get; }

        /// <summary>
        /// Gets the slide layout name.
        /// </summary>
        public string Name { get; }
    }

    /// <summary>
    /// Represents a slide master.
    /// </summary>
    public class SlideMaster : SlideMasterRef, IMaster, IMasterBuilder
    {
        private List<CustomColour> customColours = new List<CustomColour>();

        /// <summary>
        /// Gets a read-only collection of the slide master's custom colours.
        /// </summary>
        public ReadOnlyCollection<CustomColour> CustomColours => new ReadOnlyCollection<CustomColour>(customColours);

        private List<SlideLayout> layouts = new List<SlideLayout>();

        internal SlideMaster(int slideMasterNumber, string name, bool preserved) : base(slideMasterNumber, name)
        {
            Preserved = preserved;
        }

        /// <summary>
        /// This is an explicit interface member, so custom colours can be added only through
        /// IMasterBuilder and not through a plain SlideMaster reference.
        /// </summary>
        void IMasterBuilder.AddCustomColour(CustomColour colour)
        {
            customColours.Add(colour);
        }

        /// <summary>
        /// Layouts are appended without a duplicate check, and their order is the order in which
        /// they were added.
        /// </summary>
        internal void AddLayout(SlideLayout layout)
        {
            layouts.Add(layout);
        }

        /// <summary>
        /// Gets a read-only collection of the layouts associated with this slide master.
        /// </summary>
        public ReadOnlyCollection<SlideLayout> Layouts => new ReadOnlyCollection<SlideLayout>(layouts);

        /// <summary>
        /// Gets a value that specifies whether this slide master is preserved.
        /// </summary>
        public bool Preserved { get; }

        /// <summary>
        /// A master counts as active only when at least one of its layouts has a slide attached
        /// through AddSlide. A master with no layouts, or with layouts that no slide uses, reports
        /// false.
        /// </summary>
        public bool IsActive => Layouts.Any(layout => layout.Slides.Any());
    }

    /// <summary>
    /// Represents a slide master reference.
    /// </summary>
    public class SlideMasterRef : MasterRef
    {
        internal SlideMasterRef(int slideMasterNumber, string name) : base(ObjectRefType.SlideMaster, "slideMaster", slideMasterNumber, name)
        {
        }
    }

    /// <summary>
    /// Represents a slide reference.
    /// </summary>
    public class SlideRef : MediaRefContainerRef
    {
        /// <summary>
        /// The unique name is built from the index, for example index 4 gives "slide4", so two
        /// slides with the same index would share a name.
        /// </summary>
        internal SlideRef(int slideIndex) : base(ObjectRefType.Slide, $"slide{slideIndex}")
        {
            SlideIndex = slideIndex;
        }

        /// <summary>
        /// Gets the index of this slide.
        /// </summary>
        public int SlideIndex { get; }
    }

    /// <summary>
    /// This is a value type with settable-only-internally properties. Charset and pitch family are
    /// nullable so that an absent attribute can be told apart from a zero value.
    /// </summary>
    internal struct TargetFont
    {
        public sbyte? Charset { get; private set; }
        public string Panose { get; private set; }
        public sbyte? PitchFamily { get; private set; }
        public string Typeface { get; private set; }

        public TargetFont(string typeface, string panose = null, sbyte? charset = null, sbyte? pitchFamily = null)
        {
            Typeface = typeface;
            Panose = panose;
            Charset = charset;
            PitchFamily = pitchFamily;
        }
    }

    /// <summary>
    /// Represents a theme.
    /// </summary>
    public class ThemeRef : MediaRefContainerRef
    {
        /// <summary>
        /// The unique name takes the theme name verbatim after a prefix. Two themes with the same
        /// name therefore share one unique name.
        /// </summary>
        internal ThemeRef(string name) : base(ObjectRefType.Theme, $"theme_{name}")
        {
            Name = name;
        }

        /// <summary>
        /// Gets the name of this theme.
        /// </summary>
        public string Name { get; }
    }

    /// <summary>
    /// Represents a 3D model.
    /// </summary>
    public class ThreeDModel : MediaObject
    {
        internal ThreeDModel(string id, long size, string contentType) : base(contentType, id, size)
        {
        }

        /// <summary>
        /// A 3D model always reports that it blocks image replacement, whatever its content type.
        /// </summary>
        public override bool BlocksReplaceImage => true;
    }
}
