/*
 * Inspects and edits a PresentationML package: it walks slides, notes, masters, layouts and
 * handouts, rewrites font references, and records parts as visited or as hidden data. Font
 * replacement runs from ReplaceFontInSlideLike through ReplaceFontInPresentationMl or
 * ReplaceFontInChart into ReplaceFontInCharOrParaProperties, and ends in ReplaceTextFontType,
 * which rewrites each matching TextFontType. Chart and diagram parts that change are registered
 * with the updater. Theme and theme override parts are only gathered into a caller-owned
 * dictionary keyed by part URI. The open helpers wrap a file stream in a PresentationDocument
 * opened read-only, opened read-only beside an updating ZipArchive on the same stream, or opened
 * writable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using Valmeria.OpenXml;
using Valmeria.SharedCore;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Memory;

using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Excel = DocumentFormat.OpenXml.Spreadsheet;
using O = DocumentFormat.OpenXml.Office.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Represents an Open XML PresentationML file/stream. Provides access to constituent
    /// parts and contains methods to edit the file/stream.
    /// </summary>
    public partial class PresentationFile {

        /// <summary>
        /// A theme font target is built from its name alone. Otherwise the target's details come
        /// from a shape on the first slide master in id-list order, matched by shapeId. Among that
        /// shape's typefaces named targetFontName, the one carrying the most font attributes is
        /// chosen. Anything other than exactly one matching shape with at least one such typeface
        /// throws.
        /// </summary>
        private static TargetFont GetTargetFont(PresentationPart presentationPart, bool targetIsThemeFont, string targetFontName, int? shapeId) {
            // Counts how many of charset, panose and pitch family are set, from 0 to 3, to rank
            // how fully a typeface is described.
            int PropertyCount(TextFontType tft) =>
                    ((null != tft.CharacterSet) ? 1 : 0)
                    + ((null != tft.Panose) ? 1 : 0)
                    + ((null != tft.PitchFamily) ? 1 : 0);

            if (targetIsThemeFont) {
                return new TargetFont(targetFontName);
            } else {
                var shapes = GetSlideMasterPartsInOrder(presentationPart).FirstOrDefault().SlideMaster.Descendants<P.Shape>()
                    .Where(shape => shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id == shapeId.Value);
                // Zero matching shapes or duplicate ids both fall through to the exception below.
                if (1 == shapes.Count()) {
                    var typefaces = shapes.First().TextBody.Descendants<TextFontType>()
                        .Where(tft => (string)tft.Typeface == targetFontName)
                        .OrderByDescending(PropertyCount);
                    if (typefaces.Any()) {
                        var typeface = typefaces.First();
                        return new TargetFont(typeface.Typeface, typeface.Panose, typeface.CharacterSet.Optional(), typeface.PitchFamily.Optional());
                    }
                }

                throw new Exception("Unable to locate dummy text box");
            }
        }

        /// <summary>
        /// Looks only at direct TextFontType children of each properties element, not deeper
        /// descendants. Returns true if at least one font was rewritten. A name match that
        /// ReplaceTextFontType refuses, such as a symbol font given a theme target, does not count
        /// as a change.
        /// </summary>
        private static bool ReplaceFontInCharOrParaProperties(IEnumerable<OpenXmlCompositeElement> propsElems, HashSet<string> sourceFontNamesSet, TargetFont targetFont) {
            bool changed = false;
            foreach (var props in propsElems) {
                foreach (var tf in props.ChildElements.OfType<TextFontType>()) {
                    // The && short-circuits, so fonts whose typeface is not in the source set are
                    // never touched.
                    if (sourceFontNamesSet.Contains(tf.Typeface) && ReplaceTextFontType(tf, targetFont)) {
                        changed = true;
                    }
                }
            }
            return changed;
        }

        private static bool ReplaceFontInChart(ChartSpace chart, HashSet<string> sourceFontNamesSet, TargetFont targetFont) {
            // Only character properties are scanned. Default run properties nested inside chart
            // paragraph properties are TextCharacterPropertiesType too, so Descendants reaches
            // them.
            IEnumerable<OpenXmlCompositeElement> propsElems = chart.Descendants<TextCharacterPropertiesType>();
            return ReplaceFontInCharOrParaProperties(propsElems, sourceFontNamesSet, targetFont);
        }

        /// <summary>
        /// Runs two passes over the element's subtree: one for character properties and one for
        /// paragraph properties. The paragraph pass reaches fonts held directly under paragraph
        /// properties, such as bullet fonts. The result is true if either pass changed something,
        /// and both passes always run.
        /// </summary>
        private static bool ReplaceFontInElement(OpenXmlElement elem, HashSet<string> sourceFontNamesSet, TargetFont targetFont) {
            bool changed = false;
            IEnumerable<OpenXmlCompositeElement> charPropsElems = elem.Descendants<TextCharacterPropertiesType>();
            if (ReplaceFontInCharOrParaProperties(charPropsElems, sourceFontNamesSet, targetFont)) {
                changed = true;
            }
            IEnumerable<OpenXmlCompositeElement> paraPropsElems = elem.Descendants<TextParagraphPropertiesType>();
            if (ReplaceFontInCharOrParaProperties(paraPropsElems, sourceFontNamesSet, targetFont)) {
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Same two passes as ReplaceFontInElement, applied to a whole part root. Callers use the
        /// boolean to decide whether the part must be registered as updated.
        /// </summary>
        private static bool ReplaceFontInPresentationMl(OpenXmlPartRootElement root, HashSet<string> sourceFontNamesSet, TargetFont targetFont) {
            bool changed = false;
            IEnumerable<OpenXmlCompositeElement> charPropsElems = root.Descendants<TextCharacterPropertiesType>();
            if (ReplaceFontInCharOrParaProperties(charPropsElems, sourceFontNamesSet, targetFont)) {
                changed = true;
            }
            IEnumerable<OpenXmlCompositeElement> paraPropsElems = root.Descendants<TextParagraphPropertiesType>();
            if (ReplaceFontInCharOrParaProperties(paraPropsElems, sourceFontNamesSet, targetFont)) {
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// The return value reflects only the slide-like's own root element. Charts, diagram data
        /// and diagram drawing parts are registered with the updater here when they change, so the
        /// caller only has to handle the root part. Theme and override parts are not edited here.
        /// They are stored by URI string, so a theme shared by many slides or layouts ends up in
        /// the dictionary once.
        /// </summary>
        private static bool ReplaceFontInSlideLike(SlideLikeAdapter slideLike, Dictionary<string, object> themeAndOverrideParts, HashSet<string> sourceFontNamesSet, TargetFont targetFont, FastDocUpdater updater) {
            bool changed = ReplaceFontInPresentationMl(slideLike.RootElement, sourceFontNamesSet, targetFont);

            if (null != slideLike.ThemePart) {
                themeAndOverrideParts[slideLike.ThemePart.Uri.ToString()] = slideLike.ThemePart;
            }

            foreach (var chart in slideLike.ChartParts) {
                // A chart's theme override is collected even when the chart itself has no matching
                // fonts.
                var themeOverridePart = chart.ThemeOverridePart;
                if (null != themeOverridePart) {
                    themeAndOverrideParts[themeOverridePart.Uri.ToString()] = themeOverridePart;
                }
                if (ReplaceFontInChart(chart.ChartSpace, sourceFontNamesSet, targetFont)) {
                    updater.RegisterUpdatedPart(chart);
                }
            }

            foreach (var diagramData in slideLike.DiagramDataParts) {
                if (ReplaceFontInPresentationMl(diagramData.RootElement, sourceFontNamesSet, targetFont)) {
                    updater.RegisterUpdatedPart(diagramData);
                }
            }

            // Persisted diagram layouts hold the pre-rendered diagram drawing, so they are
            // rewritten alongside the diagram data.
            foreach (var diagramPersistLayout in slideLike.DiagramPersistLayoutParts) {
                if (ReplaceFontInPresentationMl(diagramPersistLayout.RootElement, sourceFontNamesSet, targetFont)) {
                    updater.RegisterUpdatedPart(diagramPersistLayout);
                }
            }

            if (null != slideLike.ThemeOverridePart) {
                themeAndOverrideParts[slideLike.ThemeOverridePart.Uri.ToString()] = slideLike.ThemeOverridePart;
            }

            return changed;
        }

        /// <summary>
        /// Writes the target typeface and its attributes onto one font element and returns false
        /// only when nothing can be written. The theme references "+mj" and "+mn" need a script
        /// suffix that matches the element kind. For example, "+mn" on an ea element becomes
        /// "+mn-ea", and on a latin element "+mj" becomes "+mj-lt". Any other element kind, such as
        /// a symbol font, is left as it was. A concrete name like "Arial" is written unchanged to
        /// every kind.
        /// </summary>
        private static bool ReplaceTextFontType(TextFontType fontType, TargetFont targetFont) {
            string targetTypeface = targetFont.Typeface;
            // The capacity of 6 fits the longest theme form, such as "+mj-lt". Longer names just
            // make the builder grow.
            var builder = new StringBuilder(targetTypeface, 6);
            if (("+mj" == targetTypeface) || ("+mn" == targetTypeface)) {
                if (fontType is A.LatinFont) {
                    builder.Append("-lt");
                } else if (fontType is A.ComplexScriptFont) {
                    builder.Append("-cs");
                } else if (fontType is A.EastAsianFont) {
                    builder.Append("-ea");
                } else {
                    return false;
                }
            }

            fontType.Typeface = builder.ToString();

            // Assigning null removes the attribute, so charset, pitch family or panose left over
            // from the source font never sits beside the new typeface.
            fontType.CharacterSet = targetFont.Charset.HasValue ? (SByteValue)targetFont.Charset.Value : null;
            fontType.PitchFamily = targetFont.PitchFamily.HasValue ? (SByteValue)targetFont.PitchFamily.Value : null;
            fontType.Panose = targetFont.Panose == null ? null : (HexBinaryValue)targetFont.Panose;

            return true;
        }

        /// <summary>
        /// Enumerates in relationship order from the part collections, not in id-list order. Each
        /// slide is followed by its notes slide and each master by its layouts, then the notes
        /// master and handout master come last. GetSlideLikeParts below uses id-list order for
        /// slides and masters and yields handout masters before notes masters.
        /// </summary>
        private static IEnumerable<SlideLikeAdapter> EnumerateSlideLikes(PresentationPart presentationPart) {
            foreach (var slidePart in presentationPart.SlideParts) {
                yield return new SlideAdapter(slidePart);

                if (null != slidePart.NotesSlidePart) {
                    yield return new NotesSlideAdapter(slidePart.NotesSlidePart);
                }
            }

            foreach (var slideMasterPart in presentationPart.SlideMasterParts) {
                yield return new SlideMasterAdapter(slideMasterPart);

                foreach (var slideLayoutPart in slideMasterPart.SlideLayoutParts) {
                    yield return new SlideLayoutAdapter(slideLayoutPart);
                }
            }

            if (null != presentationPart.NotesMasterPart) {
                yield return new NotesMasterAdapter(presentationPart.NotesMasterPart);
            }

            if (null != presentationPart.HandoutMasterPart) {
                yield return new HandoutMasterAdapter(presentationPart.HandoutMasterPart);
            }
        }

        /// <summary>
        /// The document is read-only. fn also receives the raw stream for work that bypasses the
        /// Open XML API.
        /// </summary>
        private static void WithFileOpenRead(string path, IFileOpener opener, Action<PresentationDocument, Stream> fn) {
            StreamUtils.WithFileOpenRead(path, opener, strm => {
                using (var document = PresentationDocument.Open(strm, false)) {
                    fn(document, strm);
                }
            });
        }

        /// <summary>
        /// The same stream backs both a read-only document and a ZipArchive in Update mode: fn
        /// reads through the document and writes entries through the archive. The archive is
        /// disposed first, which is when Update mode writes its changes to the stream.
        /// </summary>
        private static void WithFileOpenReadZipWrite(string path, IFileOpener opener, Action<PresentationDocument, ZipArchive> fn) {
            StreamUtils.WithFileOpenReadWrite(path, opener, strm => {
                using (var document = PresentationDocument.Open(strm, false)) {
                    using (var zipArchive = new ZipArchive(strm, ZipArchiveMode.Update)) {
                        fn(document, zipArchive);
                    }
                }
            });
        }

        /// <summary>
        /// Opened writable; edits made by fn are saved to the stream when the document is disposed.
        /// </summary>
        private static void WithFileOpenReadWrite(string path, IFileOpener opener, Action<PresentationDocument> fn) {
            StreamUtils.WithFileOpenReadWrite(path, opener, strm => {
                using (var document = PresentationDocument.Open(strm, true)) {
                    fn(document);
                }
            });
        }

        /// <summary>
        /// A null part is ignored, so callers can pass optional parts directly. The part is marked
        /// visited, then registered as a media object keyed by its URI. The factory lambda means
        /// its size and content type are read only if an object is created.
        /// </summary>
        private void AddHiddenDataPart(OpenXmlPart part, HiddenDataType type) {
            if (null != part) {
                VisitPart(part);

                var uri = part.Uri.ToString();
                GetMediaObject(uri, () => new HiddenDataPart(uri, SizeOfPart(uri), part.ContentType, type));
            }
        }

        private void AddUserDefinedTagsParts(IEnumerable<UserDefinedTagsPart> parts) {
            foreach(var part in parts) {
                AddHiddenDataPart(part, HiddenDataType.Tags);
            }
        }

        private void FindCustomXmlParts(PresentationPart presentationPart) {
            foreach (var customXmlPart in presentationPart.CustomXmlParts) {
                AddHiddenDataPart(customXmlPart, HiddenDataType.CustomXml);
                // The properties part may be absent; AddHiddenDataPart skips it in that case.
                AddHiddenDataPart(customXmlPart.CustomXmlPropertiesPart, HiddenDataType.CustomXml);
            }
        }

        private void FindRevisionTrackingParts(PresentationPart presentationPart) {
            // Only extended parts directly under the presentation part are checked, by their
            // relationship type.
            foreach (var part in presentationPart.Parts.Select(childPart => childPart.OpenXmlPart).OfType<ExtendedPart>()) {
                // Found a revision tracking part
                if (ChangesInfoRelType == part.RelationshipType && !part.Parts.Any()) {
                    AddHiddenDataPart(part, HiddenDataType.RevisionTracking);
                }

                // A revision-info part is only marked visited, and only when it has no child
                // parts; it is never reported as hidden data.
                if (RevisionInfoRelType == part.RelationshipType) {
                    VisitPartIfNoChildParts(part);
                }
            }
        }

        /// <summary>
        /// Name matching uses the HashSet default comparer, so it is exact and case-sensitive. A
        /// missing font is flagged only when embedding is off or it has no embedded variants.
        /// Example: "X" not installed, with FontsEmbedded true and two variants, stays unflagged;
        /// with FontsEmbedded false it is flagged. The flag is only ever set here, never cleared.
        /// </summary>
        private void FindSubstitutedFonts(IEnumerable<string> installedFontNames) {
            var installedFontNamesSet = new HashSet<string>(installedFontNames);
            foreach (var font in Fonts) {
                if (!installedFontNamesSet.Contains(font.Name)) {
                    if (!FontsEmbedded || !font.EmbeddedVariants.Any()) {
                        font.Substituted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Part accounting is keyed by URI string, so visiting the same part twice records one
        /// entry.
        /// </summary>
        private void VisitPart(OpenXmlPart part) {
            if (null != part) {
                partAccounting.MarkVisited(part.Uri.ToString());
            }
        }

        private void VisitPartIfNoChildParts(OpenXmlPart part) {
            if ((null != part) && !part.Parts.Any()) {
                VisitPart(part);
            }
        }

        /// <summary>
        /// Resolves child parts in the order of the parent's id list, which is the order shown to
        /// the user, rather than relationship order. A missing id list gives an empty list. A
        /// related part of another type is added as null by the as cast. The list is built eagerly,
        /// with its capacity set to the id count.
        /// </summary>
        private static IEnumerable<ChildPartT> GetPartsInOrder<IdListElemT, IdElemT, ChildPartT>(OpenXmlPart parentPart, IdListElemT idListElement, Func<IdElemT, string> getIdFn)
            where IdListElemT: OpenXmlCompositeElement
            where IdElemT: OpenXmlCompositeElement
            where ChildPartT: OpenXmlPart {
            var idElems = idListElement?.ChildElements?.OfType<IdElemT>();
            if (null == idElems) {
                return new List<ChildPartT>();
            }
            var childParts = new List<ChildPartT>(idElems.Count());
            foreach (var idElem in idElems) {
                var id = getIdFn(idElem);
                childParts.Add(parentPart.GetPartById(id) as ChildPartT);
            }
            return childParts;
        }

        /// <summary>
        /// Handout and notes master id elements expose their relationship id as Id, while slide,
        /// slide master and layout ids use RelationshipId. Each lambda picks the attribute that
        /// GetPartById needs.
        /// </summary>
        private static IEnumerable<HandoutMasterPart> GetHandoutMasterPartsInOrder(PresentationPart presentationPart) =>
            GetPartsInOrder<HandoutMasterIdList, HandoutMasterId, HandoutMasterPart>(presentationPart, presentationPart.Presentation.HandoutMasterIdList, elem => elem.Id);

        private static IEnumerable<NotesMasterPart> GetNotesMasterPartsInOrder(PresentationPart presentationPart) =>
            GetPartsInOrder<NotesMasterIdList, NotesMasterId, NotesMasterPart>(presentationPart, presentationPart.Presentation.NotesMasterIdList, elem => elem.Id);

        private static IEnumerable<SlidePart> GetSlidePartsInOrder(PresentationPart presentationPart) =>
            GetPartsInOrder<SlideIdList, SlideId, SlidePart>(presentationPart, presentationPart.Presentation.SlideIdList, elem => elem.RelationshipId);

        private static IEnumerable<SlideMasterPart> GetSlideMasterPartsInOrder(PresentationPart presentationPart) =>
            GetPartsInOrder<SlideMasterIdList, SlideMasterId, SlideMasterPart>(presentationPart, presentationPart.Presentation.SlideMasterIdList, elem => elem.RelationshipId);

        private static IEnumerable<SlideLayoutPart> GetSlideLayoutPartsInOrder(SlideMasterPart slideMasterPart) =>
            GetPartsInOrder<SlideLayoutIdList, SlideLayoutId, SlideLayoutPart>(slideMasterPart, slideMasterPart.SlideMaster.SlideLayoutIdList, elem => elem.RelationshipId);

        /// <summary>
        /// Slides and slide masters come in id-list order, while each master's layouts come in
        /// relationship order. Handout masters are yielded before notes masters, unlike
        /// EnumerateSlideLikes.
        /// </summary>
        private static IEnumerable<OpenXmlPart> GetSlideLikeParts(PresentationPart presentationPart) {
            foreach(var slidePart in GetSlidePartsInOrder(presentationPart)) {
                yield return slidePart;
                if (null != slidePart.NotesSlidePart) {
                    yield return slidePart.NotesSlidePart;
                }
            }
            foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart)) {
                yield return slideMasterPart;
                foreach (var slideLayoutPart in slideMasterPart.SlideLayoutParts) {
                    yield return slideLayoutPart;
                }
            }
            foreach (var handoutMasterPart in GetHandoutMasterPartsInOrder(presentationPart)) {
                yield return handoutMasterPart;
            }
            foreach (var notesMasterPart in GetNotesMasterPartsInOrder(presentationPart)) {
                yield return notesMasterPart;
            }
        }

        /// <summary>
        /// The flags are combined with OR, so once any variant is subset or restricted the flag
        /// stays true across later calls. A missing id element, an unresolved part, or a stream
        /// that EotFontProperties cannot parse leaves the flags unchanged. The stream is disposed
        /// after parsing.
        /// </summary>
        private static void CheckEmbeddedFontVariant(PresentationPart presentationPart, EmbeddedFontDataIdType idType, ref bool isSubsetted, ref bool isRestricted) {
            if (null != idType) {
                var variantPart = presentationPart.SafeGetPartById(idType.Id);
                if (null != variantPart) {
                    using (var strm = variantPart.GetStream()) {
                        var fontProps = EotFontProperties.Parse(strm);
                        if (null != fontProps) { 
                            isSubsetted |= fontProps.IsSubset;
                            isRestricted |= fontProps.IsRestricted;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The flags are reset first, then all four style variants are folded in. Example: a subset
        /// regular variant and a restricted bold variant give true for both flags.
        /// </summary>
        private static void CheckEmbeddedFont(PresentationPart presentationPart, EmbeddedFont embeddedFont, out bool isSubsetted, out bool isRestricted) {
            isSubsetted = isRestricted = false;
            CheckEmbeddedFontVariant(presentationPart, embeddedFont.RegularFont, ref isSubsetted, ref isRestricted);
            CheckEmbeddedFontVariant(presentationPart, embeddedFont.BoldFont, ref isSubsetted, ref isRestricted);
            CheckEmbeddedFontVariant(presentationPart, embeddedFont.ItalicFont, ref isSubsetted, ref isRestricted);
            CheckEmbeddedFontVariant(presentationPart, embeddedFont.BoldItalicFont, ref isSubsetted, ref isRestricted);
        }

        /// <summary>
        /// Each diagram reference in the slide-like's root is matched to its enclosing shape in the
        /// container, then its colors, data, layout definition and style parts are found by
        /// comparing resolved URIs. The diagram is processed only when the data model points to
        /// exactly one persisted drawing part. In that case all five parts are marked visited,
        /// fonts are gathered from the data and the drawing, and every image in either part gets a
        /// media reference to the shape.
        /// </summary>
        private void FindDiagramMediaInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container) {
            OpenXmlPart part = slideLike.Part;
            foreach (var diagramRefElem in slideLike.RootElement.Descendants<RelationshipIds>()) {
                var shape = GetContainingShape(diagramRefElem, container);
                // References that sit outside any shape in this container are skipped.
                if (null != shape) {
                    var colors = slideLike.DiagramColorsParts.Where(x => x.Uri == part.GetPartById(diagramRefElem.ColorPart)?.Uri).FirstOrDefault();
                    var data = slideLike.DiagramDataParts.Where(x => x.Uri == part.GetPartById(diagramRefElem.DataPart)?.Uri).FirstOrDefault();
                    var layoutDef = slideLike.DiagramLayoutDefinitionParts.Where(x => x.Uri == part.GetPartById(diagramRefElem.LayoutPart)?.Uri).FirstOrDefault();
                    var quickStyle = slideLike.DiagramStyleParts.Where(x => x.Uri == part.GetPartById(diagramRefElem.StylePart)?.Uri).FirstOrDefault();
                    var extensionBlockList = data.DataModelRoot.DataModelExtensionList?.Descendants<O.DataModelExtensionBlock>();
                    // Zero or several extension blocks skip the diagram entirely, leaving its
                    // parts unvisited.
                    if ((null != extensionBlockList) && (1 == extensionBlockList.Count())) {
                        var drawingPartRelId = extensionBlockList.First().RelId.Value;
                        var persistLayout = slideLike.DiagramPersistLayoutParts.Where(x => x.Uri == part.GetPartById(drawingPartRelId)?.Uri).FirstOrDefault();
                        if (null != persistLayout) {
                            VisitPart(colors);
                            VisitPart(data);
                            VisitPart(layoutDef);
                            VisitPart(quickStyle);
                            VisitPart(persistLayout);
                            FindFontsInPresentationMl(data.DataModelRoot, shape, slideLike.FontScheme);
                            FindFontsInPresentationMl(persistLayout.Drawing, shape, slideLike.FontScheme);
                            // Union drops duplicates, so an image related from both parts adds one
                            // reference.
                            foreach (var imagePart in data.ImageParts.Union(persistLayout.ImageParts)) {
                                GetImageMediaObject(imagePart).AddMediaRef(shape);
                            }
                        }
                    }
                }
            }
        }
    }
}
