/*
 * Gives one surface over related Open XML element and part types, so the rest of the code does not
 * need to branch on the concrete type. Both kinds of BlipFill element are wrapped behind
 * BlipFillAdapter. Slide layouts, masters, notes masters, handout masters, slides and notes slides
 * are wrapped behind SlideLikeAdapter. Through it, callers reach charts, diagrams, VML drawings,
 * theme parts and the font scheme the same way. Equality depends on the wrapped part object, so
 * adapters can be used as dictionary or set keys. The theme members split by kind: layouts, slides
 * and notes slides have a theme override and no theme part, while the three master kinds do the
 * reverse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

using System.Collections.Concurrent;

namespace Valmeria.SlidewiseCore
{
    using Drawing = DocumentFormat.OpenXml.Drawing;
    using Presentation = DocumentFormat.OpenXml.Presentation;

    /// <summary>
    /// The Drawing and Presentation namespaces each define their own BlipFill element. This base
    /// class lets image-fill code read the blip, cropping and fill mode from either one.
    /// </summary>
    internal abstract class BlipFillAdapter
    {
        /// <summary>
        /// The overload is picked from the argument's static type. No null check is made here, so a
        /// null element only fails later, when a property is read.
        /// </summary>
        public static BlipFillAdapter Create(Drawing.BlipFill blipFill)
        {
            return new DrawingBlipFillAdapter(blipFill);
        }

        public static BlipFillAdapter Create(Presentation.BlipFill blipFill)
        {
            return new PresentationBlipFillAdapter(blipFill);
        }

        /// <summary>
        /// Stretch and Tile come from the first matching child, and each is null when that child is
        /// absent. Code that reads them should expect at most one of the two to be present.
        /// </summary>
        public abstract Drawing.Blip Blip { get; }
        public abstract Drawing.SourceRectangle SourceRectangle { get; }
        public abstract Drawing.Stretch Stretch { get; }
        public abstract Drawing.Tile Tile { get; }
        /// <summary>
        /// Returns the wrapped element itself, so callers can edit or replace it in the document
        /// tree.
        /// </summary>
        public abstract OpenXmlElement OpenXmlElement { get; }
    }

    /// <summary>
    /// Wraps the DrawingML blip fill.
    /// </summary>
    internal class DrawingBlipFillAdapter : BlipFillAdapter
    {
        private readonly Drawing.BlipFill blipFill;

        public DrawingBlipFillAdapter(Drawing.BlipFill blipFill)
        {
            this.blipFill = blipFill;
        }

        public override Drawing.Blip Blip { get { return blipFill.Blip; } }
        public override Drawing.SourceRectangle SourceRectangle { get { return blipFill.SourceRectangle; } }
        public override Drawing.Stretch Stretch { get { return blipFill.GetFirstChild<Drawing.Stretch>(); } }
        public override Drawing.Tile Tile { get { return blipFill.GetFirstChild<Drawing.Tile>(); } }
        public override OpenXmlElement OpenXmlElement { get { return blipFill; } }
    }

    /// <summary>
    /// Wraps the PresentationML blip fill. Its members mirror DrawingBlipFillAdapter, because both
    /// elements expose the same children.
    /// </summary>
    internal class PresentationBlipFillAdapter : BlipFillAdapter
    {
        private readonly Presentation.BlipFill blipFill;

        public PresentationBlipFillAdapter(Presentation.BlipFill blipFill)
        {
            this.blipFill = blipFill;
        }

        public override Drawing.Blip Blip { get { return blipFill.Blip; } }
        public override Drawing.SourceRectangle SourceRectangle { get { return blipFill.SourceRectangle; } }
        public override Drawing.Stretch Stretch { get { return blipFill.GetFirstChild<Drawing.Stretch>(); } }
        public override Drawing.Tile Tile { get { return blipFill.GetFirstChild<Drawing.Tile>(); } }
        public override OpenXmlElement OpenXmlElement { get { return blipFill; } }
    }

    /// <summary>
    /// Code that walks slide-like parts goes through this class instead of the six SDK part
    /// classes. Each subclass keeps one part and forwards each member to it.
    /// </summary>
    internal abstract class SlideLikeAdapter
    {
        public abstract IEnumerable<ChartPart> ChartParts { get; }
        public abstract Presentation.CommonSlideData CommonSlideData { get; } // The layer above OpenXmlPartRootElement

        public abstract IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get; }
        public abstract IEnumerable<DiagramColorsPart> DiagramColorsParts { get; }
        public abstract IEnumerable<DiagramDataPart> DiagramDataParts { get; }
        public abstract IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get; }
        public abstract IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get; }
        public abstract IEnumerable<DiagramStylePart> DiagramStyleParts { get; }
        /// <summary>
        /// Each subclass reaches the font scheme by walking up to the theme that applies to its
        /// part. A missing link anywhere in that chain throws instead of returning null.
        /// </summary>
        public abstract Drawing.FontScheme FontScheme { get; }
        public abstract OpenXmlPart Part { get; } // This is the SlidePart or NotesSlidePart for example (the actual object on disk)
        public abstract OpenXmlPartRootElement RootElement { get; }
        /// <summary>
        /// For any one adapter, at most one of ThemeOverridePart and ThemePart can be non-null. The
        /// other is always null by its kind.
        /// </summary>
        public abstract ThemeOverridePart ThemeOverridePart { get; }
        public abstract ThemePart ThemePart { get; }
        public abstract IEnumerable<VmlDrawingPart> VmlDrawingParts { get; }

        /// <summary>
        /// Two adapters are equal only when they wrap the very same part object, whatever their own
        /// adapter type. Two adapters that both wrap null also count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var adapter = obj as SlideLikeAdapter;
            return adapter != null && Object.ReferenceEquals(this.Part, adapter.Part);
        }

        /// <summary>
        /// Hashes the wrapped part, so adapters that Equals treats as the same give the same hash.
        /// A null part makes this throw.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Part.GetHashCode();
        }
    }

    /// <summary>
    /// Adapts a slide layout part.
    /// </summary>
    internal class SlideLayoutAdapter : SlideLikeAdapter
    {
        private SlideLayoutPart part;

        public SlideLayoutAdapter(SlideLayoutPart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.SlideLayout.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        /// <summary>
        /// A layout has no theme of its own, so the font scheme comes from its slide master's
        /// theme.
        /// </summary>
        public override Drawing.FontScheme FontScheme { get { return part.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        public override ThemeOverridePart ThemeOverridePart { get { return part.ThemeOverridePart; } }
        /// <summary>
        /// Null by design, because a layout can only carry a theme override, which
        /// ThemeOverridePart returns.
        /// </summary>
        public override ThemePart ThemePart { get { return null; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }

    /// <summary>
    /// Adapts a slide master part.
    /// </summary>
    internal class SlideMasterAdapter : SlideLikeAdapter
    {
        private SlideMasterPart part;

        public SlideMasterAdapter(SlideMasterPart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.SlideMaster.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        /// <summary>
        /// A master owns its theme directly, so the lookup takes one step from the part.
        /// </summary>
        public override Drawing.FontScheme FontScheme { get { return part.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        /// <summary>
        /// Masters get their theme from ThemePart, so a theme override never applies here.
        /// </summary>
        public override ThemeOverridePart ThemeOverridePart { get { return null; } }
        public override ThemePart ThemePart { get { return part.ThemePart; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }

    /// <summary>
    /// Adapts a notes master part; it uses the same theme rules as a slide master.
    /// </summary>
    internal class NotesMasterAdapter : SlideLikeAdapter
    {
        private NotesMasterPart part;

        public NotesMasterAdapter(NotesMasterPart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.NotesMaster.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        /// <summary>
        /// Reads the notes master's own theme, which the notes slides also rely on.
        /// </summary>
        public override Drawing.FontScheme FontScheme { get { return part.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        public override ThemeOverridePart ThemeOverridePart { get { return null; } }
        public override ThemePart ThemePart { get { return part.ThemePart; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }

    /// <summary>
    /// Adapts a handout master part; like the other masters, it owns a ThemePart and has no
    /// override.
    /// </summary>
    internal class HandoutMasterAdapter : SlideLikeAdapter
    {
        private HandoutMasterPart part;

        public HandoutMasterAdapter(HandoutMasterPart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.HandoutMaster.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        public override Drawing.FontScheme FontScheme { get { return part.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        public override ThemeOverridePart ThemeOverridePart { get { return null; } }
        public override ThemePart ThemePart { get { return part.ThemePart; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }

    /// <summary>
    /// Adapts a slide part.
    /// </summary>
    internal class SlideAdapter : SlideLikeAdapter
    {
        private SlidePart part;

        public SlideAdapter(SlidePart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.Slide.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        /// <summary>
        /// Walks slide, then layout, then master, then theme. A slide with no layout, or a layout
        /// with no master, throws here.
        /// </summary>
        public override Drawing.FontScheme FontScheme { get { return part.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        public override ThemeOverridePart ThemeOverridePart { get { return part.ThemeOverridePart; } }
        /// <summary>
        /// Slides have no theme part of their own, only the optional override above.
        /// </summary>
        public override ThemePart ThemePart { get { return null; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }

    /// <summary>
    /// Adapts a notes slide part.
    /// </summary>
    internal class NotesSlideAdapter : SlideLikeAdapter
    {
        private NotesSlidePart part;

        public NotesSlideAdapter(NotesSlidePart part)
        {
            this.part = part;
        }

        public override IEnumerable<ChartPart> ChartParts { get { return part.ChartParts; } }
        public override Presentation.CommonSlideData CommonSlideData { get { return part.NotesSlide.CommonSlideData; } }

        public override IEnumerable<DataPartReferenceRelationship> DataPartReferenceRelationships { get { return part.DataPartReferenceRelationships; } }
        public override IEnumerable<DiagramColorsPart> DiagramColorsParts { get { return part.DiagramColorsParts; } }
        public override IEnumerable<DiagramDataPart> DiagramDataParts { get { return part.DiagramDataParts; } }
        public override IEnumerable<DiagramLayoutDefinitionPart> DiagramLayoutDefinitionParts { get { return part.DiagramLayoutDefinitionParts; } }
        public override IEnumerable<DiagramPersistLayoutPart> DiagramPersistLayoutParts { get { return part.DiagramPersistLayoutParts; } }
        public override IEnumerable<DiagramStylePart> DiagramStyleParts { get { return part.DiagramStyleParts; } }
        /// <summary>
        /// Takes its font scheme from the notes master's theme, not from the slide master's.
        /// </summary>
        public override Drawing.FontScheme FontScheme { get { return part.NotesMasterPart.ThemePart.Theme.ThemeElements.FontScheme; } }
        public override OpenXmlPart Part => part;
        public override OpenXmlPartRootElement RootElement { get { return part.RootElement; } }
        public override ThemeOverridePart ThemeOverridePart { get { return part.ThemeOverridePart; } }
        /// <summary>
        /// Like slides, notes slides can carry only a theme override.
        /// </summary>
        public override ThemePart ThemePart { get { return null; } }
        public override IEnumerable<VmlDrawingPart> VmlDrawingParts { get { return part.VmlDrawingParts; } }
    }
}
