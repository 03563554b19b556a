/*
 * Walks slide-like parts and theme object defaults to record which audio, video, charts, OLE
 * objects, fonts and colours they use, attaching each found item to the shape or reference that
 * uses it. Items come from GetMediaObject, keyed by part URI, link URI, typeface name or
 * "#"-prefixed hex colour, and each use adds a media ref to that object. The shape, chart and OLE
 * finders first call GetContainingShape and skip any element that lies outside every shape of the
 * container. Chart discovery also marks chart-related parts through VisitPart, records shapes
 * whose chart has a theme override, and gathers chart fonts and colours. Font association keeps
 * one media ref per font and ref unique name in mediaRefLookupForFonts, so usage flags build up on
 * the first ref stored.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valmeria.SlidewiseCore {
    public partial class PresentationFile {
        /// <summary>
        /// Shared finder for audio and video elements. It first tries the Media entries in the
        /// element's extension list, then falls back to the relationship id that getLinkFn reads
        /// from the element. That id is tried first as a data part and then as an external
        /// relationship. An embedded part is built with createEmbeddedFn from its URI, size and
        /// content type, and a link is built with createLinkedFn from its URI.
        /// </summary>
        private void FindShapeAudioOrVideoInContainer<TMediaFromFile>(SlideLikeAdapter slideLike,
            MediaRefContainerRef container, Func<TMediaFromFile, string> getLinkFn,
            Func<string, long, string, MediaObject> createEmbeddedFn, Func<string, MediaObject> createLinkedFn)
            where TMediaFromFile : OpenXmlElement {
            foreach (var mediaFromFile in slideLike.RootElement.Descendants<TMediaFromFile>()) {
                var shape = this.GetContainingShape(mediaFromFile, container);
                if (shape == null) {
                    continue;
                }

                DataPart dataPart = null;
                string linkedUri = null;
                // NextSibling<T> finds the next sibling of this type, so the extension list is
                // expected after the media element within the same parent.
                var mediaExtList = mediaFromFile.NextSibling<ApplicationNonVisualDrawingPropertiesExtensionList>();
                if (mediaExtList != null) {
                    // Each Media entry with an embed id sets dataPart, and each with a link id
                    // sets linkedUri. A later entry replaces the value an earlier one set, so
                    // embedded and linked results can both end up set.
                    foreach (var mediaElem in mediaExtList.Descendants<Media>()) {
                        if (mediaElem.Embed != null && mediaElem.Embed.HasValue) {
                            // If no relationship carries this id, FirstOrDefault yields null and
                            // dataPart stays null.
                            dataPart = slideLike.DataPartReferenceRelationships.Where(x => x.Id == (string) mediaElem.Embed)
                                .FirstOrDefault()?.DataPart;
                        } else if (mediaElem.Link != null && mediaElem.Link.HasValue) {
                            var externalRel = slideLike.Part.ExternalRelationships.Where(x => x.Id == (string) mediaElem.Link)
                                .FirstOrDefault();
                            if (externalRel != null) {
                                linkedUri = externalRel.Uri.ToString();
                            }
                        }
                    }
                }

                // The fallback runs only when the extension list is missing or resolved nothing.
                if (dataPart == null && linkedUri == null) {
                    var linkValue = getLinkFn(mediaFromFile);
                    dataPart = slideLike.DataPartReferenceRelationships.Where(x => x.Id == linkValue)
                        .FirstOrDefault()?.DataPart;
                    if (dataPart == null) {
                        var externalRel = slideLike.Part.ExternalRelationships.Where(x => x.Id == linkValue)
                            .FirstOrDefault();
                        if (externalRel != null) {
                            linkedUri = externalRel.Uri.ToString();
                        }
                    }
                }

                // Both this block and the next can run for one element, giving the shape both an
                // embedded and a linked media reference.
                if (dataPart != null) {
                    var uri = dataPart.Uri.ToString();
                    this.GetMediaObject(uri,
                        () => createEmbeddedFn(uri, this.SizeOfPart(uri), dataPart.ContentType))
                       .AddMediaRef(shape);
                }

                if (linkedUri != null) {
                    this.GetMediaObject(linkedUri, () => createLinkedFn(linkedUri)).AddMediaRef(shape);
                }
            }
        }

        /// <summary>
        /// AudioFromFile elements go through the shared finder, using their Link attribute as the
        /// relationship id. WaveAudioFile elements carry only an embed id, so for them only
        /// embedded data parts are recorded.
        /// </summary>
        private void FindShapeAudioInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container) {
            this.FindShapeAudioOrVideoInContainer<AudioFromFile>(slideLike, container,
                (audioFile) => (string) audioFile.Link, (uri, size, contentType) => new AudioClip(uri, size, contentType),
                (uri) => new LinkedAudioClip(uri));

            foreach (var wav in slideLike.RootElement.Descendants<WaveAudioFile>()) {
                var shape = this.GetContainingShape(wav, container);
                if (shape == null) {
                    continue;
                }
                string uri;
                // An embed id that matches no data part relationship records nothing for this
                // element.
                var wavPart = slideLike.DataPartReferenceRelationships
                    .Where(x => x.Id == (string) wav.Embed)
                    .FirstOrDefault()?.DataPart;
                if (wavPart != null) {
                    uri = wavPart.Uri.ToString();
                    this.GetMediaObject(uri, () => new AudioClip(uri, this.SizeOfPart(uri), wavPart.ContentType))
                        .AddMediaRef(shape);
                }
            }
        }

        /// <summary>
        /// For each chart reference inside a shape, this resolves the chart part and records
        /// several things: theme-override use, chart fonts and colours, the embedded workbook or
        /// OLE data, and any linked OLE data.
        /// </summary>
        private void FindShapeChartsInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container) {
            foreach (var chartRef in slideLike.Part.RootElement.Descendants<ChartReference>()) {
                var shape = this.GetContainingShape(chartRef, container);
                if (shape == null) {
                    continue;
                }

                // The reference's relationship id is resolved against the slide-like part itself.
                var chartPart = slideLike.Part.GetPartById(chartRef.Id.Value) as ChartPart;
                // A shape whose chart has its own theme override is remembered in
                // shapesWithThemeOverrides, and its chart colours are tagged Override rather than
                // Base below.
                if (chartPart.ThemeOverridePart != null) {
                    this.shapesWithThemeOverrides.Add(shape);
                }

                this.VisitPart(chartPart);
                this.FindFontsInChart(chartPart, shape, slideLike.FontScheme);
                this.FindColoursInPresentationMl(chartPart.RootElement, shape,
                    chartPart.ThemeOverridePart != null ? ColourUsages.Override : ColourUsages.Base);

                foreach (var colourPart in chartPart.ChartColorStyleParts) {
                    if (colourPart.Parts.Any() == false) {
                        this.VisitPart(colourPart); // make sure they are visited, some aren't linked to a chart
                    }
                }

                foreach (var stylePart in chartPart.ChartStyleParts) {
                    if (stylePart.Parts.Any() == false) {
                        this.VisitPart(stylePart); // make sure they are visited, some aren't linked to a chart
                    }
                }

                // The chart's embedded package, if present, is visited and recorded as
                // EmbeddedChartData keyed by its part URI.
                var embeddedPackagePart = chartPart.EmbeddedPackagePart;
                if (embeddedPackagePart != null) {
                    this.VisitPart(embeddedPackagePart);
                    var uri = embeddedPackagePart.Uri.ToString();
                    this.GetMediaObject(uri, () =>
                        new EmbeddedChartData(uri, this.SizeOfPart(uri), embeddedPackagePart.ContentType)).AddMediaRef(
                        shape);
                }

                // Child parts typed only as ExtendedPart are checked by relationship type, and
                // those with the OLE object type are also recorded as EmbeddedChartData.
                foreach (var extPart in chartPart.Parts.Select(childPart => childPart.OpenXmlPart).OfType<ExtendedPart>()) {
                    if (extPart.RelationshipType == PresentationFile.OleObjectRelType) {
                        this.VisitPart(extPart); // it's not otherwise referenced anywhere - so easiest just to ensure it gets a mark
                        var uri = extPart.Uri.ToString();
                        this.GetMediaObject(uri, () =>
                            new EmbeddedChartData(uri, this.SizeOfPart(uri), extPart.ContentType)).AddMediaRef(
                            shape);
                    }
                }

                // Only the first external relationship of the OLE type is taken, and it is
                // recorded as LinkedChartData keyed by its URI string.
                var linkedObjUri =
                    chartPart.ExternalRelationships.Where(x => x.RelationshipType == PresentationFile.OleObjectRelType)
                        .FirstOrDefault()?.Uri;
                if (linkedObjUri != null) {
                    this.GetMediaObject(linkedObjUri.ToString(), () => new LinkedChartData(linkedObjUri.ToString()))
                        .AddMediaRef(shape);
                }
            }
        }

        /// <summary>
        /// When the chart has a theme override, the override part is visited and its font scheme
        /// replaces the one passed in. Theme fonts in the chart then resolve against the chart's
        /// own theme.
        /// </summary>
        private void FindFontsInChart(ChartPart chartPart, ShapeRef chartShape, FontScheme fontScheme) {
            if (chartPart.ThemeOverridePart != null) {
                this.VisitPart(chartPart.ThemeOverridePart);
                fontScheme = chartPart.ThemeOverridePart.ThemeOverride.FontScheme;
            }

            this.FindFontsInPresentationMl(chartPart.ChartSpace, chartShape, fontScheme);
        }

        /// <summary>
        /// Fonts in the presentation's default text style are attached to a DefaultTextStyleRef
        /// under a new PresentationRef. Theme fonts are filtered out here, so only explicitly named
        /// typefaces are recorded.
        /// </summary>
        private void FindFontsInDefaultTextStyle(DefaultTextStyle defaultTextStyle) {
            var defaultTextStyleRef = new DefaultTextStyleRef(new PresentationRef());
            foreach (var textCharacterPropertiesType in defaultTextStyle.Descendants<TextCharacterPropertiesType>()) {
                foreach (var fontType in textCharacterPropertiesType.ChildElements.OfType<TextFontType>()) {
                    // No font scheme is passed, because only non-theme typefaces are kept.
                    var typefaceName = GetTypefaceName(null, fontType, out var isThemeFont);
                    if (typefaceName.Length > 0 && isThemeFont == false) {
                        this.AssociateFontWithShapeLike(typefaceName, fontType, defaultTextStyleRef, isThemeFont);
                    }
                }
            }
        }

        /// <summary>
        /// Shape, text and line defaults of the theme are scanned. createFn runs once for each
        /// colour recorded, so each such colour gets a freshly built default reference for the
        /// master.
        /// </summary>
        private void FindColoursInObjectDefaults(Theme theme, MasterRef master) {
            if (theme?.ObjectDefaults?.ShapeDefault != null) {
                this.FindColoursInPresentationMl(theme.ObjectDefaults.ShapeDefault, () => new DefaultShapeRef(master));
            }
            if (theme?.ObjectDefaults?.TextDefault != null) {
                this.FindColoursInPresentationMl(theme.ObjectDefaults.TextDefault, () => new DefaultTextBoxRef(master));
            }
            if (theme?.ObjectDefaults?.LineDefault != null) {
                this.FindColoursInPresentationMl(theme.ObjectDefaults.LineDefault, () => new DefaultLineRef(master));
            }
        }

        /// <summary>
        /// Unlike the colour scan, only shape and text defaults are checked here, and theme fonts
        /// resolve against the theme's own font scheme.
        /// </summary>
        private void FindFontsInObjectDefaults(Theme theme, MasterRef master) {
            if (theme?.ObjectDefaults?.ShapeDefault != null) {
                this.FindFontsInPresentationMl(theme.ObjectDefaults.ShapeDefault, new DefaultShapeRef(master),
                    theme.ThemeElements.FontScheme);
            }
            if (theme?.ObjectDefaults?.TextDefault != null) {
                this.FindFontsInPresentationMl(theme.ObjectDefaults.TextDefault, new DefaultTextBoxRef(master),
                    theme.ThemeElements.FontScheme);
            }
        }

        private void FindFontStylesInObjectDefaults(Theme theme, MasterRef master) {
            if (theme?.ObjectDefaults?.ShapeDefault != null) {
                this.FindFontStylesInPresentationMl(theme.ObjectDefaults.ShapeDefault, new DefaultShapeRef(master));
            }
            if (theme?.ObjectDefaults?.TextDefault != null) {
                this.FindFontStylesInPresentationMl(theme.ObjectDefaults.TextDefault, new DefaultTextBoxRef(master));
            }
        }

        /// <summary>
        /// Every font element under each character-properties element is resolved through the font
        /// scheme. Theme fonts are kept only when the ref's parent is a SlideMasterRef, the same
        /// rule AssociateFontWithShapeLike applies.
        /// </summary>
        private void FindFontsInPresentationMl(OpenXmlElement elem, MediaRef mediaRef, FontScheme fontScheme) {
            foreach (var textCharacterPropertiesType in elem.Descendants<TextCharacterPropertiesType>()) {
                foreach (var fontType in textCharacterPropertiesType.ChildElements.OfType<TextFontType>()) {
                    var typefaceName = GetTypefaceName(fontScheme, fontType, out var isThemeFont);
                    if (typefaceName.Length > 0) {
                        if (isThemeFont == false || mediaRef.Parent is SlideMasterRef) {
                            this.AssociateFontWithShapeLike(typefaceName, fontType, mediaRef, isThemeFont);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes each character-properties element that GetFontStyleElements keeps to
        /// AssociateFontStylesWithShapeLike for the given ref.
        /// </summary>
        private void FindFontStylesInPresentationMl(OpenXmlElement elem, MediaRef mediaRef) {
            foreach (var textCharacterPropertiesType in GetFontStyleElements(elem)) {
                this.AssociateFontStylesWithShapeLike(textCharacterPropertiesType, mediaRef);
            }
        }

        /// <summary>
        /// Yields character-properties elements lazily. End-of-paragraph and default run properties
        /// are left out, as are run properties whose run text is empty or only whitespace.
        /// </summary>
        private static IEnumerable<TextCharacterPropertiesType> GetFontStyleElements(OpenXmlElement elem) {
            foreach (var textCharPropertiesElem in elem.Descendants<TextCharacterPropertiesType>()) {
                if (textCharPropertiesElem is EndParagraphRunProperties ||
                    textCharPropertiesElem is DefaultRunProperties) {
                    continue; // don't count these, which do have text props but are used for pretty much all "default" objects
                } else if (textCharPropertiesElem is RunProperties runProperties &&
                           runProperties.Parent is Run run && run.Text.Text.Trim().Length == 0) {
                    continue; // don't count runs with empty space in them (often added during editing)
                }

                yield return textCharPropertiesElem;
            }
        }

        /// <summary>
        /// Each hex colour that has a value is recorded as "#" plus the value, so a value of 1F4E79
        /// becomes "#1F4E79". The given usages are added to this shape's ref on the colour, and
        /// GetOrAddMediaRef lets several colour elements in one shape reuse a single ref.
        /// </summary>
        private void FindColoursInPresentationMl(OpenXmlElement elem, ShapeRef shapeRef, ColourUsages usages) {
            foreach (var rgbColorModelHex in elem.Descendants<RgbColorModelHex>()) {
                if (rgbColorModelHex.Val.HasValue) {
                    var colourValue = "#" + rgbColorModelHex.Val.Value;
                    this.GetMediaObject(colourValue, () => new Colour(colourValue))
                        .GetOrAddMediaRef(shapeRef).AddColourUsages(usages);
                }
            }
        }
        /// <summary>
        /// This overload is for theme object defaults. The ref is built lazily through createFn,
        /// and the usage comes from the colour element's context instead of being passed in.
        /// </summary>
        private void FindColoursInPresentationMl(OpenXmlElement elem, Func<MediaRef> createFn) {
            foreach (var rgbColorModelHex in elem.Descendants<RgbColorModelHex>()) {
                if (rgbColorModelHex.Val.HasValue) {
                    // Colours that GetColourUsages says to skip are left out for object
                    // defaults, so only explicit colours are listed.
                    var usage = GetColourUsages(rgbColorModelHex, out var skip);
                    if (skip == false) {
                        var colourValue = "#" + rgbColorModelHex.Val.Value;
                        this.GetMediaObject(colourValue, () => new Colour(colourValue))
                            .GetOrAddMediaRef(createFn()).AddColourUsages(usage);
                    }
                }
            }
        }
        /// <summary>
        /// The OLE object's id is tried both as an internal part relationship and as an external
        /// relationship. A match records EmbeddedObject (URI, size, content type, ProgId) or
        /// LinkedObject (URI, ProgId) respectively.
        /// </summary>
        private void FindShapeOLEObjectsInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container) {
            foreach (var oleObj in slideLike.RootElement.Descendants<OleObject>()) {
                var shape = this.GetContainingShape(oleObj, container);
                if (shape == null) {
                    continue;
                }

                var oleObjPart = slideLike.Part.Parts.Where(x => x.RelationshipId == (string) oleObj.Id)
                    .FirstOrDefault()?.OpenXmlPart;
                if (oleObjPart != null) {
                    var uri = oleObjPart.Uri.ToString();
                    this.GetMediaObject(uri,
                        () => new EmbeddedObject(uri, this.SizeOfPart(uri), oleObjPart.ContentType, oleObj.ProgId))
                        .AddMediaRef(shape);
                }

                var linkedObjUri =
                    slideLike.Part.ExternalRelationships.Where(x => x.Id == (string) oleObj.Id).FirstOrDefault()?.Uri;
                if (null != linkedObjUri) {
                    this.GetMediaObject(linkedObjUri.ToString(),
                            () => new LinkedObject(linkedObjUri.ToString(), oleObj.ProgId))
                        .AddMediaRef(shape);
                }
            }
        }

        /// <summary>
        /// Resolves the typeface of each font element directly under the given property elements. A
        /// font inside a shape is attached to that shape. A font outside any shape counts only if
        /// IsInMasterStyle accepts it, and is then attached to a new MasterStyleRef for the
        /// container. Empty typeface names are skipped.
        /// </summary>
        private void FindShapeFontsInCharOrParaProperties(
            IEnumerable<OpenXmlCompositeElement> propsElems,
            MediaRefContainerRef container, FontScheme fontScheme) {
            foreach (var propsElem in propsElems) {
                foreach (var fontType in propsElem.ChildElements.OfType<TextFontType>()) {
                    var typefaceName = GetTypefaceName(fontScheme, fontType, out var isThemeFont);
                    if (typefaceName.Length > 0) {
                        var shape = this.GetContainingShape(fontType, container);
                        if (shape != null) {
                            this.AssociateFontWithShapeLike(typefaceName, fontType, shape, isThemeFont);
                        }
                        else {
                            // Not part of shape - might be part of master definition
                            if (IsInMasterStyle(fontType)) {
                                this.AssociateFontWithShapeLike(typefaceName, fontType, new MasterStyleRef(container), isThemeFont);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records one font use for a media ref and sets the flag for the script slot the font
        /// element fills. Theme fonts are dropped unless the ref's parent is a slide master.
        /// </summary>
        private void AssociateFontWithShapeLike(string typefaceName, TextFontType fontType, MediaRef mediaRef,
            bool isThemeFont) {
            if (isThemeFont == true && !(mediaRef.Parent is SlideMasterRef)) {
                return; // don't associate theme fonts with slides/slidelayouts
            }
            var font = this.GetMediaObject(typefaceName, () => new Font(typefaceName));

            // The key joins the font id and the ref's unique name with "<!>". For example, ids "F"
            // and "S" give "F<!>S", so repeated uses of a font on one ref share one key.
            var key = string.Join("<!>", new string[] {font.Id, mediaRef.UniqueName});
            // On a repeat key the first stored ref replaces the new one, so flags from Latin, East
            // Asian and other slots build up on that single ref.
            if (this.mediaRefLookupForFonts.TryGetValue(key, out var originalMediaRef)) {
                mediaRef = originalMediaRef;
            }
            else {
                this.mediaRefLookupForFonts.Add(key, mediaRef);
            }
            // Font element kinds other than these five add no usage flag, but the ref is still
            // attached to the font.
            if (fontType is LatinFont) {
                mediaRef.AddFontUsageFlags(FontUsageFlags.Latin);
            }
            else if (fontType is EastAsianFont) {
                mediaRef.AddFontUsageFlags(FontUsageFlags.EastAsian);
            }
            else if (fontType is ComplexScriptFont) {
                mediaRef.AddFontUsageFlags(FontUsageFlags.ComplexScript);
            }
            else if (fontType is BulletFont) {
                mediaRef.AddFontUsageFlags(FontUsageFlags.Bullet);
            }
            else if (fontType is SymbolFont) {
                mediaRef.AddFontUsageFlags(FontUsageFlags.Symbol);
            }

            font.AddMediaRef(mediaRef);
        }
        /// <summary>
        /// Fonts are gathered from both character and paragraph properties, because paragraph
        /// properties can also hold font elements such as the bullet font.
        /// </summary>
        private void FindShapeFontsInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container) {
            this.FindShapeFontsInCharOrParaProperties(
                slideLike.RootElement.Descendants<TextCharacterPropertiesType>(), container,
                slideLike.FontScheme);

            this.FindShapeFontsInCharOrParaProperties(
                slideLike.RootElement.Descendants<TextParagraphPropertiesType>(), container, slideLike.FontScheme);
        }
    }
}
