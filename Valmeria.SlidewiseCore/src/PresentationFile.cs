/*
 * Holds part of the PresentationFile class: a static Analyse factory that turns package format
 * failures into InvalidFileFormatException, plus static operations that edit a presentation file
 * in place through an IFileOpener. Most edits follow the same pattern. The file is opened with
 * WithFileOpenReadZipWrite, and a FastDocUpdater is wrapped around the zip. Each slide-like part
 * from GetSlideLikeParts is walked, DrawingML text properties are changed, and a part is
 * registered only when its own updated flag is set, with one Update call at the end.
 * RemoveEmbeddedChartData works differently: a read-only pass collects relationship files and IDs,
 * then a raw ZipArchive update pass rewrites those .rels files and deletes the chart data entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore;
using Valmeria.OpenXml;
using System.Xml.Linq;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Valmeria.SlidewiseCore
{
    // information about a presentation file
    public partial class PresentationFile
    {
        // presentation-wide information
        private const string ChangesInfoRelType = @"http://schemas.microsoft.com/office/2016/11/relationships/changesInfo";
        private const string RevisionInfoRelType = @"http://schemas.microsoft.com/office/2015/10/relationships/revisionInfo";
        /// <summary>
        /// Relationship type written onto chart-data relationships when RemoveEmbeddedChartData
        /// redirects them to an external target.
        /// </summary>
        private const string OleObjectRelType = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/oleObject";

        private DocumentPartAccounting partAccounting; // set after deleting attachments so that MIME extensions are accurate

        // new (dictated by status page details)
        // after load, these collections are in required presentation order
        private Dictionary<string, int> slideNumbersFromPartUris;
        private List<SlideMaster> slideMasters;
        private List<Slide> commentSlides;
        private List<Slide> hiddenSlides;
        private List<NotesSlideRef> notesSlides;
        private List<Slide> slides;
        private List<ShapeRef> emptyPlaceholders;
        private List<ShapeRef> emptyNotesPlaceholders;
        private HandoutMaster handoutMaster;
        private NotesMaster notesMaster;
        private Dictionary<string, string> colourSchemeNameByUniqueName;
        private List<ShapeRef> hiddenShapes;
        private HashSet<string> hiddenShapesUniqueNames;
        private List<ShapeRef> shapesWithThemeOverrides;
        private List<ShapeRef> shapesWithNoAutofit;
        private List<ShapeRef> shapesWithShrinkText;
        private List<ShapeRef> shapesWithResizeToFit;
        private Dictionary<FontStyles, FontStyle> fontStylesLookup;
        private List<MediaRefContainerRef> animatedSlides;
        private List<ShapeRef> shapesWithHiddenListStyles;

        /// <summary>
        /// Created at construction, so this lookup is never null, even on an instance whose
        /// analysis has added nothing to it.
        /// </summary>
        private Dictionary<string, MediaRef> mediaRefLookupForFonts = new Dictionary<string, MediaRef>();
        /// <summary>
        /// Also created eagerly, so it is usable before any placeholders are recorded.
        /// </summary>
        private NonEmptyLayoutPlaceholders nonEmptyLayoutPlaceholders = new NonEmptyLayoutPlaceholders();

        /// <summary>
        /// Private, so Analyse is the only way to get an instance; the media object dictionary
        /// starts empty and ThumbnailSize starts at zero.
        /// </summary>
        private PresentationFile()
        {
            this.mediaObjects = new Dictionary<string, MediaObject>();
            this.ThumbnailSize = 0L;
        }

        // throws InvalidFileFormatException if the file is not a valid Presentation file, or if the file can't be read
        public static PresentationFile Analyse(string path, IFileOpener opener, IEnumerable<string> installedFontNames)
        {
            var pf = new PresentationFile();
            // Only FileFormatException and OpenXmlPackageException are translated, with the
            // original kept as the inner exception; any other exception from the analysis
            // propagates unchanged.
            try
            {
                pf.AnalyseInternal(path, opener, installedFontNames);
            }
            catch (Exception e) when (e is FileFormatException || e is OpenXmlPackageException)
            {
                throw new InvalidFileFormatException("The file is not a valid PowerPoint presentation", e);
            }
            return pf;
        }

        /// <summary>
        /// Sets every explicit language attribute on text character properties in slide-like parts
        /// to langId, and strips the alternative-language and spelling-error attributes; all three
        /// arguments must be non-null.
        /// </summary>
        public static void ChangeLanguage(string path, IFileOpener opener, string langId)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (opener == null)
            {
                throw new ArgumentNullException(nameof(opener));
            }
            if (langId == null)
            {
                throw new ArgumentNullException(nameof(langId));
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                // Parts are registered here as they change, and the single Update call after the
                // loop hands all of them over together.
                var fileUpdater = new FastDocUpdater(zip);

                foreach (var part in GetSlideLikeParts(doc.PresentationPart))
                {
                    // reconstitute the tree
                    var elem = part.RootElement;

                    var updated = false;
                    // Run, default run and end-of-paragraph run properties all derive from
                    // TextCharacterPropertiesType, so this one query reaches every kind of
                    // character property in the part.
                    foreach (var tcpt in elem.Descendants<A.TextCharacterPropertiesType>())
                    {
                        // don't switch languages when the language is the same
                        if (tcpt.Language != null && tcpt.Language.HasValue && tcpt.Language.Value != langId)
                        {
                            tcpt.Language.Value = langId;
                            updated = true;
                        }

                        // for UI purposes, the alternative language setting is removed
                        if (tcpt.AlternativeLanguage != null && tcpt.AlternativeLanguage.HasValue)
                        {
                            tcpt.AlternativeLanguage = null;
                            updated = true;
                        }

                        // for UI purposes, proofing settings are removed
                        if (tcpt.SpellingError != null && tcpt.SpellingError.HasValue)
                        {
                            tcpt.SpellingError = null;
                            updated = true;
                        }
                    }

                    // Unchanged parts are never passed to the updater.
                    if (updated)
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                fileUpdater.Update();
            });
        }

        /// <summary>
        /// Turns the presentation-level saveSubsetFonts attribute on, or removes it entirely rather
        /// than writing false, so the schema default applies.
        /// </summary>
        public static void ConfigureFontSubsetting(string path, IFileOpener opener, bool subsetFonts)
        {
            WithFileOpenReadWrite(path, opener, doc =>
            {
                if (subsetFonts)
                {
                    doc.PresentationPart.Presentation.SaveSubsetFonts = true;
                }
                else
                {
                    doc.PresentationPart.Presentation.SaveSubsetFonts = null;
                }
            });
        }

        /// <summary>
        /// Detaches and deletes embedded chart workbooks in two passes: a read pass finds which
        /// chart relationships point at the listed data parts, then a zip update pass rewrites
        /// those relationships and deletes the data entries.
        /// </summary>
        public static void RemoveEmbeddedChartData(string path, IFileOpener opener, IEnumerable<string> chartDataPartUris)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (chartDataPartUris == null)
            {
                throw new ArgumentNullException(nameof(chartDataPartUris));
            }

            // Lookup uses exact string matches against part URI original strings, which carry a
            // leading slash, so the caller's URIs must use that form for the read pass to find
            // them.
            var chartDataPartUriSet = new HashSet<string>(chartDataPartUris);
            // Pairs each chart's .rels path with the relationship ID to redirect, because the same
            // ID can recur in different charts.
            var relsToUpdate = new List<(string relsPath, string relId)>(); // relationships are also from a particular part
            WithFileOpenRead(path, opener, (doc, strm) =>
            {
                foreach (var slide in EnumerateSlideLikes(doc.PresentationPart))
                {
                    foreach (var cht in slide.ChartParts)
                    {
                        foreach (var child in cht.Parts)
                        {
                            var extOriginal = child.OpenXmlPart.Uri.OriginalString;
                            if (chartDataPartUriSet.Contains(extOriginal))
                            {
                                // establish the path to the _rels file that we need to modify
                                var chartOriginal = cht.Uri.OriginalString;
                                var lastSepIndex = chartOriginal.LastIndexOf('/');
                                var chartParent = chartOriginal.Substring(0, lastSepIndex);
                                var chartName = chartOriginal.Substring(lastSepIndex + 1);
                                var relsOriginal = chartParent + @"/_rels/" + chartName + @".rels";
                                relsToUpdate.Add((relsOriginal, child.RelationshipId));
                            }
                        }
                    }
                }
            });

            // Runs only after the read pass has collected every pair, and works on the raw archive
            // instead of the package model.
            StreamUtils.WithFileOpenReadWrite(path, opener, strm =>
            {
                using (var zipArc = new ZipArchive(strm, ZipArchiveMode.Update))
                {
                    // Every .rels file and data part is checked before anything is modified, so a
                    // missing entry throws FileFormatException with the archive still unchanged.
                    var allPartUris = relsToUpdate.Select(pair => pair.relsPath).Concat(chartDataPartUris);
                    foreach (var partUri in allPartUris)
                    {
                        // the references may or may not have leading slashes, so normalise for the check
                        var normalisedExtPartUri = partUri.TrimStart('/');
                        if (zipArc.GetEntry(normalisedExtPartUri) == null)
                        {
                            throw new FileFormatException($@"Part '{partUri}' not found in zip archive");
                        }
                    }

                    foreach (var rel in relsToUpdate)
                    {
                        // Standard Open Packaging Conventions namespace used by Relationship
                        // elements inside .rels files.
                        const string relationshipNamespace = @"http://schemas.openxmlformats.org/package/2006/relationships";
                        var relationshipName = XNamespace.Get(relationshipNamespace) + @"Relationship";
                        var idName = XNamespace.Get(relationshipNamespace) + @"Id";

                        // have to normalise again because the .rels file doesn't specify a leading slash
                        using (var relStrm = zipArc.GetEntry(rel.relsPath.TrimStart('/')).Open())
                        {
                            var doc = XDocument.Load(relStrm);

                            // need to update the existing rel to make it point to about:blank instead
                            var matchingRelElems = doc.Descendants(relationshipName)
                                                        .Where(elem => rel.relId == elem.Attribute("Id").Value);
                            foreach (var relElem in matchingRelElems)
                            {
                                // The relationship becomes an external OLE object link with target
                                // "NULL", so nothing inside the package refers to the data part
                                // that is deleted below.
                                relElem.SetAttributeValue(@"Target", @"NULL");
                                relElem.SetAttributeValue(@"TargetMode", @"External");
                                relElem.SetAttributeValue(@"Type", PresentationFile.OleObjectRelType);
                            }

                            // Rewrites the entry in place: seek to the start, write the new XML,
                            // then truncate at the writer's final position so no tail bytes from
                            // longer old content remain.
                            relStrm.Seek(0, SeekOrigin.Begin);
                            using (var writer = XmlWriter.Create(relStrm))
                            {
                                doc.WriteTo(writer);
                            }
                            relStrm.SetLength(relStrm.Position);
                        }
                    }

                    // we don't need to contain the chart data any more
                    foreach (var dataPartUri in chartDataPartUris)
                    {
                        // have to normalise again because the zip entry names don't have a leading slash
                        zipArc.GetEntry(dataPartUri.TrimStart('/')).Delete();
                    }
                }
            });
        }

        /// <summary>
        /// Replaces typefaces named in sourceFontNames across slide-like parts with targetFontName.
        /// A target starting with '+' is a theme font token; any other target needs the ID of a
        /// rectangular text box on the first slide master, which is used once to register the new
        /// font and then removed.
        /// </summary>
        public static void ReplaceFonts(string path, IFileOpener opener, IEnumerable<string> sourceFontNames, string targetFontName, int? dummyTextBoxShapeId)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (sourceFontNames == null)
            {
                throw new ArgumentNullException(nameof(sourceFontNames));
            }
            if (targetFontName == null)
            {
                throw new ArgumentNullException(nameof(targetFontName));
            }
            var sourceFontNamesSet = new HashSet<string>(sourceFontNames);
            // Theme font tokens look like "+mn-lt" or "+mj-ea"; any other first character means a
            // concrete typeface name.
            var targetIsThemeFont = '+' == targetFontName[0];
            if (!targetIsThemeFont)
            {
                if (!dummyTextBoxShapeId.HasValue)
                {
                    throw new ArgumentException("Must have a value if target is not a theme font", nameof(dummyTextBoxShapeId));
                }
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                var fileUpdater = new FastDocUpdater(zip);
                var presentationPart = doc.PresentationPart;
                foreach (var part in GetSlideLikeParts(presentationPart))
                {
                    // reconstitute the tree
                    var elem = part.RootElement;

                    var updated = false;

                    // A named target replaces only the Latin typeface; a theme target ("+mj" or
                    // "+mn") replaces the East Asian and complex script ones too, each with its own
                    // script's token.
                    void redirectFonts(A.TextCharacterPropertiesType props)
                    {
                        // props is null when a paragraph has no paragraph properties or a run has
                        // no run properties, and the empty sequence makes that a no-op. Only
                        // direct font children such as latin, ea and cs are visited.
                        foreach (var font in props?.Elements<A.TextFontType>() ?? Enumerable.Empty<A.TextFontType>())
                        {
                            // null values mean "inherit" which means "do not update"
                            if (font.Typeface == null || !font.Typeface.HasValue)
                            {
                                continue;
                            }

                            // if this font is in the set, replace with the target font
                            if (sourceFontNamesSet.Contains(font.Typeface.Value))
                            {
                                if (targetIsThemeFont)
                                {
                                    // ReplaceTextFontType reports whether it changed anything, and
                                    // OR-ing keeps updated true once any font in the part has
                                    // changed.
                                    updated |= ReplaceTextFontType(font, new TargetFont(targetFontName));
                                }
                                else if (font is A.LatinFont)
                                {
                                    font.Typeface.Value = targetFontName;
                                    updated = true;
                                }
                            }
                        }
                    }

                    // Default run properties are caught wherever they sit, including list styles;
                    // paragraphs are then searched for their own direct runs and end-of-paragraph
                    // properties.
                    foreach (var elChild in elem.Descendants())
                    {
                        if (elChild is A.DefaultRunProperties defaultRunProps)
                        {
                            redirectFonts(defaultRunProps);
                        }
                        else if (elChild is A.Paragraph paragraph)
                        {
                            redirectFonts(
                                paragraph.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>());

                            // run properties are levels 1-9
                            // end paragraph run properties are for text at the end of a run (invisible text)
                            foreach (var sublevelElem in paragraph.ChildElements)
                            {
                                if (sublevelElem is A.Run run)
                                {
                                    redirectFonts(
                                        run.RunProperties);
                                }
                                else if (sublevelElem is A.EndParagraphRunProperties endParaRunProps)
                                {
                                    redirectFonts(
                                        endParaRunProps);
                                }
                            }
                        }
                    }

                    if (updated)
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                // for themes with targetName == theme defaults, overwrite the old minor fonts, we don't care if a quick
                // one-way switch leaves slightly unexpected results behind
                if (targetIsThemeFont)
                {
                    // "+mn-lt" selects the minor collection; any other theme token, such as
                    // "+mj-ea", selects the major one.
                    var targetCollection = targetFontName.StartsWith(@"+mn", StringComparison.Ordinal) // theme fonts are +mn-xx (minor) or +mj-xx (major)
                                            ? FontCollectionIndex.Minor
                                            : FontCollectionIndex.Major;
                    var targetString = targetCollection == FontCollectionIndex.Minor ? @"minor" : @"major";

                    // In each master's theme, the Latin font of the chosen collection is replaced
                    // only if its typeface is one of the source names, and only then is the theme
                    // part registered.
                    foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart))
                    {
                        var font = slideMasterPart?.ThemePart?.Theme?.ThemeElements?.FontScheme
                                                    ?.GetFontCollection(targetCollection)
                                                    ?.GetFirstChild<A.LatinFont>();
                        if (font != null && sourceFontNamesSet.Contains(font.Typeface))
                        {
                            ReplaceTextFontType(font, new TargetFont(targetFontName));
                            fileUpdater.RegisterUpdatedPart(slideMasterPart.ThemePart);
                        }
                    }

                    // Clears every level of the presentation default text style but keeps the
                    // element itself; a missing default text style is skipped.
                    presentationPart.Presentation.DefaultTextStyle?.RemoveAllChildren();
                }
                else
                {
                    // for non-theme fonts (the majority) apply a shape containing a single character of text to ensure
                    // the correct font is embedded in the final file
                    var existingShapeWithId = (P.Shape)null;
                    // Always true on this branch, because a non-theme target without a shape ID
                    // was rejected before the file was opened.
                    if (dummyTextBoxShapeId != null)
                    {
                        // have to splice in an extra shape to register the new font with the font embedder 
                        // The caller adds it to the first design's slide master.
                        var firstMaster = GetSlideMasterPartsInOrder(presentationPart).FirstOrDefault();
                        if (firstMaster != null)
                        {
                            // All shapes at any depth in the first master's shape tree are
                            // searched, and the last one with a matching ID is kept.
                            foreach (var shape in firstMaster.SlideMaster.CommonSlideData.ShapeTree.Descendants<P.Shape>())
                            {
                                var shapeCNvPr = shape.NonVisualShapeProperties.NonVisualDrawingProperties;
                                if (shapeCNvPr.Id == dummyTextBoxShapeId.Value)
                                {
                                    existingShapeWithId = shape;
                                    // no break; - keep parsing so that we find the LAST item with this ID, because that's the top
                                }
                            }
                            // The master is registered even when no shape matched; in that case
                            // the check below throws before Update runs.
                            fileUpdater.RegisterUpdatedPart(firstMaster);
                        }
                    }

                    // This also throws when the first master is missing, since the search never
                    // ran.
                    if (existingShapeWithId == null)
                    {
                        throw new FileOpenException($@"Could not find shape with ID {dummyTextBoxShapeId.Value}");
                    }
                    // The shape must be a preset rectangle, or else custom geometry whose first
                    // path has no children; anything else is rejected as not a plain text box.
                    if (existingShapeWithId.ShapeProperties.GetFirstChild<A.PresetGeometry>() != null)
                    {
                        var preset = existingShapeWithId.ShapeProperties.GetFirstChild<A.PresetGeometry>().Preset;
                        if (preset == null || preset.HasValue == false || A.ShapeTypeValues.Rectangle != preset.Value)
                        {
                            throw new FileOpenException($@"Shape with ID {dummyTextBoxShapeId.Value} does not appear to be an invisible textbox");
                        }
                    }
                    else
                    {
                        var customGeometry = existingShapeWithId.ShapeProperties.GetFirstChild<A.CustomGeometry>();
                        if (customGeometry == null)
                        {
                            throw new FileOpenException($@"Shape with ID {dummyTextBoxShapeId.Value} does not appear to be an invisible textbox");
                        }
                        // happens when a textbox's width or height matches its containing presentation, probably a bug in
                        // the source, but we'll allow it
                        if (customGeometry.PathList.FirstOrDefault()?.ChildElements.Count > 0)
                        {
                            throw new FileOpenException(
                                $@"Shape with ID {dummyTextBoxShapeId.Value} does not appear to a straightforward rectangle");
                        }
                    }
                    // use the shape for font instancing, then delete the shape
                    var targetFont = new A.LatinFont() { Typeface = targetFontName };
                    var rPr = new A.RunProperties(targetFont) { Language = @"en-US" };
                    var tRun = new A.Run(rPr, new A.Text(""));
                    var para = new A.Paragraph(tRun);
                    existingShapeWithId.TextBody.PrependChild(para);
                    var spTree = existingShapeWithId.Parent;
                    spTree.RemoveChild(existingShapeWithId);
                }

                // Runs after the theme or dummy-shape handling, so slide-part changes and master
                // or theme changes go through together.
                fileUpdater.Update();
            });
        }

        /// <summary>
        /// Converts autofit settings on shape text bodies in slide-like parts from any type in the
        /// fromTypes flag set to the single toType; neither may be None.
        /// </summary>
        public static void ChangeAutofit(string path, IFileOpener opener, AutofitTypes fromTypes, AutofitTypes toType)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (opener == null)
            {
                throw new ArgumentNullException(nameof(opener));
            }
            if (fromTypes == AutofitTypes.None)
            {
                throw new ArgumentException("Must specify at least one source autofit type", nameof(fromTypes));
            }
            if (toType == AutofitTypes.None)
            {
                throw new ArgumentException("Must specify one target autofit type", nameof(toType));
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                var fileUpdater = new FastDocUpdater(zip);

                foreach (var part in GetSlideLikeParts(doc.PresentationPart))
                {
                    // reconstitute the tree
                    var elem = part.RootElement;

                    var updated = false;
                    foreach (var textBody in elem.Descendants<P.TextBody>())
                    {
                        // Text bodies outside a shape element are ignored.
                        if (GetContainingShapeElement(textBody) != null)
                        {
                            var autofitType = GetAutofitType(textBody, out var autofitElem);
                            // Example: fromTypes ShrinkText|ResizeToFit with toType DoNotAutofit.
                            // A body with normAutofit is converted; a body already at noAutofit is
                            // skipped; a body where no type is found (None) is skipped.
                            if (autofitType != AutofitTypes.None && autofitType != toType)
                            {
                                if (fromTypes.HasFlag(autofitType))
                                {
                                    var newElem = (OpenXmlLeafElement)null;
                                    // Maps the target type to its DrawingML element: noAutofit,
                                    // spAutoFit or normAutofit.
                                    switch (toType)
                                    {
                                        case AutofitTypes.DoNotAutofit:
                                            newElem = new A.NoAutoFit();
                                            break;
                                        case AutofitTypes.ResizeToFit:
                                            newElem = new A.ShapeAutoFit();
                                            break;
                                        case AutofitTypes.ShrinkText:
                                            newElem = new A.NormalAutoFit();
                                            break;
                                        default:
                                            break;
                                    }

                                    // The new element is inserted before the old one so it keeps
                                    // the same position among the body properties. When
                                    // GetAutofitType reports a type without an element, the new
                                    // element is put first in bodyPr instead.
                                    if (autofitElem != null)
                                    {
                                        autofitElem.Parent.InsertBefore(newElem, autofitElem);
                                        autofitElem.Remove();
                                        updated = true;
                                    }
                                    else
                                    {
                                        textBody.BodyProperties.PrependChild(newElem);
                                        updated = true;
                                    }
                                }
                            }
                        }
                    }

                    if (updated)
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                fileUpdater.Update();
            });
        }

        /// <summary>
        /// Removes the requested bold, italic, caps, strike and underline settings from text inside
        /// shapes in slide-like parts, and from the object defaults of each master's theme.
        /// </summary>
        public static void RemoveFontStyles(string path, IFileOpener opener, FontStyles fontStyles)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (opener == null)
            {
                throw new ArgumentNullException(nameof(opener));
            }
            if (fontStyles == FontStyles.None)
            {
                throw new ArgumentException("Must specify at least one font style to remove", nameof(fontStyles));
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                var fileUpdater = new FastDocUpdater(zip);

                foreach (var part in GetSlideLikeParts(doc.PresentationPart))
                {
                    if (PresentationFile.RemoveFontStyles(part.RootElement, fontStyles, checkContainingShapes: true))
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                foreach (var slideMasterPart in GetSlideMasterPartsInOrder(doc.PresentationPart))
                {
                    // Theme object defaults are not inside any shape, so they are processed
                    // without the containing-shape check.
                    var objMasterDefaults = slideMasterPart?.ThemePart?.Theme?.ObjectDefaults;
                    if (objMasterDefaults != null)
                    {
                        if (PresentationFile.RemoveFontStyles(objMasterDefaults, fontStyles, checkContainingShapes: false))
                        {
                            fileUpdater.RegisterUpdatedPart(slideMasterPart.ThemePart);
                        }
                    }
                }

                fileUpdater.Update();
            });
        }

        // returns true if any element was updated
        private static bool RemoveFontStyles(OpenXmlElement elem, FontStyles fontStyles, bool checkContainingShapes)
        {
            var updated = false;
            foreach (var propsElem in GetFontStyleElements(elem))
            {
                void ProcessFlag(FontStyles flag, Func<A.TextCharacterPropertiesType, bool> test, Action<A.TextCharacterPropertiesType> reset)
                {
                    if (fontStyles.HasFlag(flag) && test(propsElem))
                    {
                        reset(propsElem);
                        updated = true;
                    }
                }

                // When checkContainingShapes is set, properties outside any shape element are left
                // untouched.
                if (!checkContainingShapes || (GetContainingShapeElement(propsElem) != null))
                {
                    ProcessFlag(FontStyles.Bold, e => e.Bold.IsTrue(), e => e.Bold = null);
                    ProcessFlag(FontStyles.Italic, e => e.Italic.IsTrue(), e => e.Italic = null);
                    // SmallCaps and AllCaps share the cap attribute, so each one clears it only
                    // when the value is its own.
                    ProcessFlag(FontStyles.SmallCaps, e => e.Capital != null && e.Capital.HasValue && A.TextCapsValues.Small == e.Capital.Value, e => e.Capital = null);
                    ProcessFlag(FontStyles.AllCaps, e => e.Capital != null && e.Capital.HasValue && A.TextCapsValues.All == e.Capital.Value, e => e.Capital = null);
                    ProcessFlag(FontStyles.SngStrike, e => e.Strike != null && e.Strike.HasValue && A.TextStrikeValues.SingleStrike == e.Strike.Value, e => e.Strike = null);
                    ProcessFlag(FontStyles.DblStrike, e => e.Strike != null && e.Strike.HasValue && A.TextStrikeValues.DoubleStrike == e.Strike.Value, e => e.Strike = null);
                    // Any underline value other than none counts as underlined.
                    ProcessFlag(FontStyles.Underline, e => e.Underline != null && e.Underline.HasValue && A.TextUnderlineValues.None != e.Underline.Value, e => e.Underline = null);
                }
            }

            return updated;
        }

        /// <summary>
        /// Empties the list style of text in the given shapes. References that are not ShapeRefs
        /// are ignored, and so are shapes whose container does not resolve to a part.
        /// </summary>
        public static void RemoveHiddenListStyles(string path, IFileOpener opener, IEnumerable<MediaRef> refsToUpdate)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (opener == null)
            {
                throw new ArgumentNullException(nameof(opener));
            }
            if (refsToUpdate == null)
            {
                throw new ArgumentNullException(nameof(refsToUpdate));
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                var fileUpdater = new FastDocUpdater(zip);

                var pp = doc.PresentationPart;
                // Groups the requested shape IDs by containing part, keeping the parent container
                // first seen for that part so that shape references can be rebuilt the same way
                // below.
                var perPartRefsToUpdate = new Dictionary<OpenXmlPart, (MediaRefContainerRef parent, HashSet<uint> shapeIds)>();
                foreach (var media in refsToUpdate)
                {
                    var sref = media as ShapeRef;
                    if (sref != null)
                    {
                        if (GetPartForContainer(pp, sref.Parent) is OpenXmlPart containerPart)
                        {
                            if (!perPartRefsToUpdate.TryGetValue(containerPart, out var parentAndShapeIds))
                            {
                                // The HashSet is a reference type, so adding IDs through this
                                // local tuple copy also updates the set stored in the dictionary.
                                parentAndShapeIds = perPartRefsToUpdate[containerPart] = (sref.Parent, new HashSet<uint>());
                            }
                            parentAndShapeIds.shapeIds.Add(sref.Id);
                        }
                    }
                }

                foreach (var partAndRefToUpdate in perPartRefsToUpdate)
                {
                    var (part, (parent, shapeIds)) = (partAndRefToUpdate.Key, partAndRefToUpdate.Value);
                    var updated = false;
                    foreach (var hiddenShape in GetShapesWithHiddenListStylesInContainer(part.RootElement))
                    {
                        // The shape reference is rebuilt against the same parent so its Id can be
                        // compared with the requested IDs.
                        var shapeRef = PresentationFile.MakeShapeRef(hiddenShape, parent);
                        if (shapeIds.Contains(shapeRef.Id))
                        {
                            // Only the first text body's lstStyle is emptied; the element itself
                            // stays in place.
                            hiddenShape.Descendants<P.TextBody>().FirstOrDefault()?.ListStyle?.RemoveAllChildren();
                            updated = true;
                        }
                    }

                    if (updated)
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                fileUpdater.Update();
            });
        }

        /// <summary>
        /// Removes text highlight elements from slide-like parts: every highlight when rgb is null,
        /// otherwise only highlights whose sRGB colour equals rgb.
        /// </summary>
        public static void RemoveTextHighlights(string path, IFileOpener opener, int? rgb)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (opener == null)
            {
                throw new ArgumentNullException(nameof(opener));
            }

            WithFileOpenReadZipWrite(path, opener, (doc, zip) =>
            {
                var fileUpdater = new FastDocUpdater(zip);

                foreach (var part in GetSlideLikeParts(doc.PresentationPart))
                {
                    // reconstitute the tree
                    var elem = part.RootElement;

                    var updated = false;
                    // Materialised first because highlights are removed inside the loop, and
                    // removing them during lazy traversal would disturb the enumeration.
                    foreach (var highlightElem in elem.Descendants<A.Highlight>().ToList())
                    {
                        if (rgb.HasValue)
                        {
                            Func<OpenXmlElement, bool> filter = (OpenXmlElement child) =>
                            {
                                if (child is A.RgbColorModelHex hexColour)
                                {
                                    // Only hex sRGB colour children are compared, so highlights
                                    // given as scheme or preset colours never match a specific rgb
                                    // and are kept.
                                    return Colour.ParseHex(hexColour.Val) == rgb.Value;
                                }
                                return false;
                            };
                            if (!highlightElem.ChildElements.Any(filter))
                            {
                                continue;
                            }
                        }

                        // Reached for every highlight when rgb is null, or for a matching colour
                        // otherwise.
                        highlightElem.Remove();
                        updated = true;
                    }

                    if (updated)
                    {
                        fileUpdater.RegisterUpdatedPart(part);
                    }
                }

                fileUpdater.Update();
            });
        }
    }
}
