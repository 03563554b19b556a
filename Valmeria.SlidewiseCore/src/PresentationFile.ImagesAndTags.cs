/*
 * Finds images, videos, embedded fonts and tag parts in slide-like parts, themes and VML drawings,
 * and records each as a media object carrying references to the shapes or backgrounds that use it.
 * Media objects are cached in the shared mediaObjects map, keyed by package part URI, external
 * link URI or typeface name, so repeated uses add references to one object. Blip and OLE elements
 * are tied to a shape by climbing to the nearest shape-like ancestor outside any mc:Fallback, and
 * hidden shapes are collected on the way. GetBlipElementsForMediaRef performs the same matching in
 * reverse, from a reference back to the blip elements.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Valmeria.OpenXml;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore.AddImage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Valmeria.SlidewiseCore
{
    public partial class PresentationFile
    {
        /// <summary>
        /// Records every image a slide-like part uses, from both a:blipFill and p:blipFill, as a
        /// reference from the container's background or from the containing shape. Each blip can
        /// yield up to two references, one for its r:embed relationship to a package part and one
        /// for its r:link external relationship.
        /// </summary>
        private void FindShapeImagesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
        {
            OpenXmlPartRootElement rootElement = slideLike.RootElement;

            IEnumerable<BlipFillAdapter> blipFills =
                rootElement.Descendants<DocumentFormat.OpenXml.Drawing.BlipFill>()
                .Select(x => BlipFillAdapter.Create(x));

            IEnumerable<BlipFillAdapter> pictureBlipFills =
                rootElement.Descendants<DocumentFormat.OpenXml.Presentation.BlipFill>()
                .Select(x => BlipFillAdapter.Create(x));

            // Union merges the two drawing-namespace and presentation-namespace sequences into one
            // pass over every blip fill.
            var allBlipFills = blipFills.Union(pictureBlipFills);

            foreach (BlipFillAdapter blipFill in allBlipFills)
            {
                // Background fills get a fresh BackgroundRef on the container, not a shape
                // reference, because they sit under p:bg rather than inside a shape.
                if (IsBackground(blipFill.OpenXmlElement))
                {
                    BackgroundRef backgroundRef = new BackgroundRef(container);

                    // When the blip or its embed attribute is absent the match is against null, so
                    // imagePart stays null and only the link check below can record anything.
                    OpenXmlPart imagePart = slideLike.Part.Parts.Where(x => x.RelationshipId == blipFill.Blip?.Embed).FirstOrDefault()?.OpenXmlPart;


                    if (imagePart != null)
                    {
                        GetImageMediaObject(imagePart).AddMediaRef(backgroundRef);
                    }

                    var imagePartLink = slideLike.Part.ExternalRelationships.Where(x => x.Id == blipFill.Blip?.Link).FirstOrDefault();

                    if (imagePartLink != null)
                    {
                        string imagePartLinkUri = imagePartLink.Uri.ToString();
                        GetMediaObject(imagePartLinkUri, () => new LinkedImage(imagePartLinkUri)).AddMediaRef(backgroundRef);
                    }
                }
                else
                {
                    // A null result means the blip fill has no shape-like ancestor outside an
                    // mc:Fallback, and the image is then not recorded at all.
                    ShapeRef shapeRef = GetContainingShape(blipFill.OpenXmlElement, container);

                    if (shapeRef != null)
                    {
                        // A tile child marks the image as repeated across the shape rather than
                        // stretched, which is kept as a flag on the shape reference.
                        if (blipFill.Tile != null)
                        {
                            shapeRef.AddFlags(Flags.TiledImage);
                        }

                        OpenXmlPart imagePart = slideLike.Part.Parts.Where(x => x.RelationshipId == blipFill.Blip?.Embed).FirstOrDefault()?.OpenXmlPart;

                        if (imagePart != null)
                        {
                            GetImageMediaObject(imagePart).AddMediaRef(shapeRef);
                        }

                        var imagePartLink = slideLike.Part.ExternalRelationships.Where(x => x.Id == blipFill.Blip?.Link).FirstOrDefault();

                        if (imagePartLink != null)
                        {
                            string imagePartLinkUri = imagePartLink.Uri.ToString();
                            GetMediaObject(imagePartLinkUri, () => new LinkedImage(imagePartLinkUri)).AddMediaRef(shapeRef);
                        }

                        // SVG
                        if (blipFill.Blip != null)
                        {
                            // An SVG picture keeps its SVG copy in an svgBlip extension under the
                            // blip. Its embed and link are matched by local name only, whether the
                            // SDK reads the svgBlip as a typed element or an unknown one.
                            XNamespace svgNamespace = XNamespace.Get("http://schemas.microsoft.com/office/drawing/2016/SVG/main");
                            XName svgBlipName = svgNamespace + "svgBlip";
                            // Descendants walks the whole subtree under the blip, so an svgBlip
                            // nested inside the a:extLst extension wrappers is still found.
                            var extList = blipFill.Blip.Descendants().Where(x => svgBlipName == x.XName);

                            foreach (var ext in extList)
                            {
                                var rId = ext.GetAttributes().Where(x => x.LocalName == "embed").Select(x => x.Value).FirstOrDefault();

                                if (rId != null)
                                {
                                    // The SVG part is resolved against the same slide-like part's
                                    // relationships as the raster embed, and is added as a second
                                    // media object on the same shape.
                                    imagePart = slideLike.Part.Parts.Where(x => x.RelationshipId == rId).FirstOrDefault()?.OpenXmlPart;

                                    if (imagePart != null)
                                    {
                                        GetImageMediaObject(imagePart).AddMediaRef(shapeRef);
                                    }
                                }

                                rId = ext.GetAttributes().Where(x => x.LocalName == "link").Select(x => x.Value).FirstOrDefault();

                                if (rId != null)
                                {
                                    imagePartLink = slideLike.Part.ExternalRelationships.Where(x => x.Id == rId).FirstOrDefault();

                                    if (imagePartLink != null)
                                    {
                                        string imagePartLinkUri = imagePartLink.Uri.ToString();
                                        GetMediaObject(imagePartLinkUri, () => new LinkedImage(imagePartLinkUri)).AddMediaRef(shapeRef);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Image layers (a14:imgLayer) hold the source image of a picture with artistic effects
            // applied; only their embed is resolved, and they are never treated as background.
            foreach (DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer imageLayer in rootElement.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.ImageLayer>())
            {
                ShapeRef shapeRef = GetContainingShape(imageLayer, container);

                if (shapeRef != null)
                {
                    OpenXmlPart imagePart = slideLike.Part.Parts.Where(x => x.RelationshipId == imageLayer.Embed).FirstOrDefault()?.OpenXmlPart;

                    if (imagePart != null)
                    {
                        GetImageMediaObject(imagePart).AddMediaRef(shapeRef);
                    }
                }
            }
        }

        // type is DocumentFormat.OpenXml.Packaging.ThemePart
        private void FindShapeImagesInTheme(ThemePart part, MediaRefContainerRef container)
        {
            // Only blip fills inside the theme's background fill style list are recorded, each as
            // a background reference on the container; blip fills elsewhere in the theme are
            // ignored.
            var blipFills = part.Theme.Descendants<DocumentFormat.OpenXml.Drawing.BlipFill>();

            foreach (var blipFill in blipFills)
            {
                if (blipFill.Ancestors<BackgroundFillStyleList>().Any())
                {
                    OpenXmlPart imagePart = part.Parts.Where(x => x.RelationshipId == blipFill.Blip?.Embed).FirstOrDefault()?.OpenXmlPart;

                    if (imagePart != null)
                    {
                        GetImageMediaObject(imagePart).AddMediaRef(new BackgroundRef(container));
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields the a:blip elements in the adapter's part that correspond to one
        /// reference, mirroring the matching done by FindShapeImagesInContainer and
        /// FindShapeImagesInTheme. Nothing runs until the result is enumerated. Only blips under
        /// blip fills are yielded; svgBlip extensions and image layers are not.
        /// </summary>
        private static IEnumerable<Blip> GetBlipElementsForMediaRef(AddImage.Adapter adapter, MediaRef mediaRef)
        {
            // The theme branch requires the embed to resolve to an actual part, while the
            // slide-like branch below only requires a non-null embed attribute.
            if(adapter is ThemeAdapter && mediaRef is BackgroundRef)
            {
                IEnumerable<DocumentFormat.OpenXml.Drawing.BlipFill> blipFills = adapter.Part.RootElement.Descendants<DocumentFormat.OpenXml.Drawing.BlipFill>();

                foreach (var blipFill in blipFills)
                {
                    if (blipFill.Blip != null && blipFill.Ancestors<BackgroundFillStyleList>().Any())
                    {
                        OpenXmlPart imagePart = adapter.Part.Parts.Where(x => x.RelationshipId == blipFill.Blip.Embed).FirstOrDefault()?.OpenXmlPart;

                        if (imagePart != null)
                        {
                            yield return blipFill.Blip;
                        }
                    }
                }
            }
            else
            {
                OpenXmlElement rootElement = adapter.Part.RootElement;

                IEnumerable<BlipFillAdapter> blipFills =
                    rootElement.Descendants<DocumentFormat.OpenXml.Drawing.BlipFill>()
                    .Select(x => BlipFillAdapter.Create(x));

                IEnumerable<BlipFillAdapter> pictureBlipFills =
                    rootElement.Descendants<DocumentFormat.OpenXml.Presentation.BlipFill>()
                    .Select(x => BlipFillAdapter.Create(x));

                var allBlipFills = blipFills.Union(pictureBlipFills);

                foreach (BlipFillAdapter blipFill in allBlipFills)
                {
                    if (mediaRef is BackgroundRef && IsBackground(blipFill.OpenXmlElement))
                    {
                        if (null != blipFill.Blip?.Embed)
                        {
                            yield return blipFill.Blip;
                        }
                    }
                    else if (mediaRef is ShapeRef shapeRef)
                    {
                        // The shape is found with the same fallback-skipping climb as
                        // GetContainingShape, so a blip is matched to the same shape that recorded
                        // it.
                        OpenXmlElement containingShapeElement = GetContainingShapeElement(blipFill.OpenXmlElement);

                        if (containingShapeElement != null)
                        {                            
                            var nonVisualDrawingProperties = containingShapeElement.Descendants<DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties>().FirstOrDefault();

                            // Shapes are matched by the numeric id of the first p:cNvPr in the
                            // shape element; for a group this is the group's own id, because
                            // nvGrpSpPr comes first in a p:grpSp.
                            if (nonVisualDrawingProperties.Id == shapeRef.Id)
                            {
                                if (null != blipFill.Blip?.Embed)
                                {
                                    yield return blipFill.Blip;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void FindShapeVideosInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
        {
            // Videos share the generic audio/video scan: the link selector picks the relationship
            // id from a:videoFile, and the two factories build either an embedded Video with its
            // size and content type or a LinkedVideo from an external URI.
            FindShapeAudioOrVideoInContainer<VideoFromFile>(slideLike, container, videoFile => videoFile.Link, (uri, size, contentType) => new Video(uri, size, contentType), uri => new LinkedVideo(uri));
        }

        /// <summary>
        /// Links images in legacy VML drawings to OLE package objects in two phases: first each VML
        /// part is parsed to collect (shape id, image part) pairs, then p:oleObj elements whose
        /// progId is "Package" and whose spid equals a collected shape id get the image recorded on
        /// their containing shape.
        /// </summary>
        private void FindShapeVmlImagesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
        {
            List<(string, OpenXmlPart)> vmls = new List<(string, OpenXmlPart)>();

            foreach (VmlDrawingPart part in slideLike.VmlDrawingParts)
            {
                // The part is passed to VisitPart before parsing, so it is counted even if its XML
                // later fails to load.
                VisitPart(part);

                XNamespace vmlNamespace = XNamespace.Get("urn:schemas-microsoft-com:vml");
                XNamespace vmlOfficeNamespace = XNamespace.Get("urn:schemas-microsoft-com:office:office");

                using (Stream stream = part.GetStream())
                {
                    XDocument vmlDocument = null;
                    try
                    {
                        // A VML part that is not well-formed XML returns from the whole method, so
                        // any later VML parts and the matching phase below are skipped as well.
                        vmlDocument = XDocument.Load(stream);
                    }
                    catch (XmlException)
                    {
                        // Invalid VML
                        return;
                    }
                    foreach (XElement imageDataElement in vmlDocument.Descendants(vmlNamespace + "imagedata"))
                    {
                        XElement shapeElement = imageDataElement.Parent;

                        // Only v:imagedata placed directly under a v:shape is considered; image
                        // data under other VML element kinds is skipped.
                        if ("shape" == shapeElement.Name.LocalName)
                        {
                            string spid;
                            // The o:spid attribute is preferred as the shape key because it is the
                            // value p:oleObj's spid refers to; the plain id attribute is used when
                            // o:spid is missing.
                            XAttribute spidAttribute = shapeElement.Attribute(vmlOfficeNamespace + "spid");
                            if (spidAttribute != null)
                            {
                                spid = spidAttribute.Value;
                            }
                            else
                            {
                                spid = shapeElement.Attribute("id").Value;
                            }

                            string relId = imageDataElement.Attribute(vmlOfficeNamespace + "relid")?.Value;

                            if (relId != null)
                            {
                                // The o:relid relationship is resolved against the VML part's own
                                // relationships, not the slide's.
                                OpenXmlPart partForRel = part.Parts.Where(x => x.RelationshipId == relId).FirstOrDefault()?.OpenXmlPart;

                                if (partForRel != null)
                                {
                                    vmls.Add((spid, partForRel));
                                }
                            }
                        }
                    }
                }
            }

            foreach ((string spid, OpenXmlPart partForRel) in vmls)
            {
                foreach (DocumentFormat.OpenXml.Presentation.OleObject oleObject in
                    slideLike.RootElement.Descendants<DocumentFormat.OpenXml.Presentation.OleObject>()
                    .Where(x => x.ProgId == "Package" && x.ShapeId == spid))
                {
                    ShapeRef shapeRef = GetContainingShape(oleObject, container);

                    // The image media object is created and cached even when no containing shape
                    // is found, so it is still registered with no reference added.
                    MediaObject mediaObject = GetImageMediaObject(partForRel);

                    if (shapeRef != null)
                    {
                        mediaObject.AddMediaRef(shapeRef);
                    }
                }
            }
        }

        /// <summary>
        /// Every customer data tag under the slide-like part's custDataLst is resolved through its
        /// r:id to the tags part and handed to VisitPartIfNoChildParts; when no relationship
        /// matches, null is passed.
        /// </summary>
        private void FindTagsInContainer(SlideLikeAdapter slideLike)
        {
            CustomerDataList customerDataList = slideLike.CommonSlideData.CustomerDataList;

            if(customerDataList != null)
            {
                foreach (CustomerDataTags tagsElement in customerDataList.Descendants<CustomerDataTags>())
                {
                    OpenXmlPart part = slideLike.Part.Parts.Where(x => tagsElement.Id.Value == x.RelationshipId).FirstOrDefault()?.OpenXmlPart;
                    VisitPartIfNoChildParts(part);
                }
            }
        }

        /// <summary>
        /// Keeps at most one entry per unique name; hiddenShapes preserves the order in which each
        /// hidden shape was first encountered, and the name collection is the duplicate check.
        /// </summary>
        private void AddToHiddenShapes(ShapeRef shapeRef)
        {
            if (!hiddenShapesUniqueNames.Contains(shapeRef.UniqueName))
            {
                hiddenShapesUniqueNames.Add(shapeRef.UniqueName);
                hiddenShapes.Add(shapeRef);
            }
        }

        /// <summary>
        /// Builds the reference from the first p:cNvPr descendant in document order, taking its id,
        /// name and hidden flag.
        /// </summary>
        private static ShapeRef MakeShapeRef(OpenXmlElement shapeElem, MediaRefContainerRef container)
        {
            DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties nonVisualDrawingProperties = shapeElem.Descendants<DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties>().FirstOrDefault();
            return new ShapeRef(container, nonVisualDrawingProperties.Id.Value, nonVisualDrawingProperties.Name.Value, nonVisualDrawingProperties.Hidden.IsTrue());
        }

        /// <summary>
        /// Shapes that are hidden are added to the hidden shape list as a side effect of
        /// resolution, so every media scan also fills that list.
        /// </summary>
        private ShapeRef GetContainingShape(OpenXmlElement elem, MediaRefContainerRef container)
        {
            ShapeRef shapeRef = null;

            OpenXmlElement shapeElem = GetContainingShapeElement(elem);

            if (shapeElem != null)
            {
                shapeRef = MakeShapeRef(shapeElem, container);

                if (shapeRef.Hidden)
                {
                    AddToHiddenShapes(shapeRef);
                }
            }

            return shapeRef;
        }

        /// <summary>
        /// Returns the nearest mc:Fallback ancestor, searching all the way up the tree, or null
        /// when the element is not inside any Fallback branch.
        /// </summary>
        private static OpenXmlElement GetFallbackAncestor(OpenXmlElement elem)
        {
            while (elem.Parent != null)
            {
                elem = elem.Parent;

                if (elem is AlternateContentFallback)
                {
                    return elem;
                }
            }

            return null;
        }

        /// <summary>
        /// Climbs from the element's parent, never the element itself, to the first shape, graphic
        /// frame, picture, group or connector that is not inside an mc:Fallback.
        /// </summary>
        private static OpenXmlElement GetContainingShapeElement(OpenXmlElement elem)
        {
            while (elem.Parent != null)
            {
                elem = elem.Parent;

                if (elem is DocumentFormat.OpenXml.Presentation.Shape || elem is DocumentFormat.OpenXml.Presentation.GraphicFrame || elem is DocumentFormat.OpenXml.Presentation.Picture || elem is DocumentFormat.OpenXml.Presentation.GroupShape || elem is DocumentFormat.OpenXml.Presentation.ConnectionShape)
                {
                    // For example, a Picture will have a DocumentFormat.OpenXml.OpenXmlElement's Parent that will be AlternateContentFallback 
                    // when both an SVG and a non-SVG representation are stored on the slide for the same Picture.  In that case, elem will be 
                    // replaced by the ancestor AlternateContentFallback and the search goes on from there
                    OpenXmlElement fallbackElem = GetFallbackAncestor(elem);
                    // Example: a picture in mc:Fallback under a p:grpSp resolves to that group,
                    // while the same picture at the top of the shape tree climbs past the Fallback
                    // to the root and gets null.
                    if (fallbackElem != null)
                    {
                        elem = fallbackElem;
                    }
                    else
                    {
                        return elem;
                    }
                }
            }

            return null;
        }

        private static bool IsInMasterStyle(TextFontType fontType)
        {
            // A run font belongs to master text styles when it sits under p:notesStyle or under
            // p:txStyles, rather than in slide content.
            return fontType.Ancestors<NotesStyle>().Any() || fontType.Ancestors<TextStyles>().Any();
        }

        private static bool IsBackground(OpenXmlElement elem)
        {
            // Exactly one p:bg ancestor counts as background; zero means the element is part of
            // ordinary slide content.
            int count = elem.Ancestors<DocumentFormat.OpenXml.Presentation.Background>().Count();

            return 1 == count;
        }

        /// <summary>
        /// Records one embedded variant of a font, for example bold or italic, with the byte size
        /// of its font part. A null refId or an id that the presentation part cannot resolve adds
        /// nothing.
        /// </summary>
        private void AddEmbeddedFont(string typefaceName, FontVariant variant, PresentationPart presPart, string refId)
        {
            if (refId != null)
            {
                OpenXmlPart part = presPart.SafeGetPartById(refId);

                if (part != null)
                {
                    VisitPart(part);
                    // The size is looked up by part URI in the shared part accounting rather than
                    // read from the stream.
                    long length = SizeOfPart(part.Uri.ToString());

                    (GetMediaObject(typefaceName, () => new Font(typefaceName)) as Font).AddEmbeddedVariant(new EmbeddedFontVariant(variant, length));
                }
            }
        }

        /// <summary>
        /// Returns the cached media object for an image part, creating it on first use. Example:
        /// one picture part used on three slides is read and identified once and then collects
        /// three references.
        /// </summary>
        private MediaObject GetImageMediaObject(OpenXmlPart imagePart)
        {
            string uri = imagePart.Uri.ToString();

            if(!mediaObjects.TryGetValue(uri, out var mediaObject))
            {
                Image image = new Image(uri, SizeOfPart(uri), imagePart.ContentType);

                using (Stream stream = imagePart.GetStream(FileMode.Open, FileAccess.Read))
                {
                    // A null identification result leaves the image with neither dimensions nor
                    // the broken flag; in every case the image is cached, so identification is
                    // never retried for that URI.
                    var result = IdentifyImage.Identify(stream);

                    if (result != null)
                    {
                        if(!result.IsBroken)
                        {
                            image.SetProperties(result.Width, result.Height, result.BitsPerPixel);
                        }
                        else
                        {
                            image.SetBroken();
                        }
                    }
                }

                mediaObject = image;
                mediaObjects[uri] = mediaObject;
            }

            return mediaObject;
        }

        /// <summary>
        /// Generic cache lookup: createFn is invoked only on a miss, so repeated calls with the
        /// same key return the first object created under it.
        /// </summary>
        private MediaObject GetMediaObject(string uri, Func<MediaObject> createFn)
        {
            if (!mediaObjects.TryGetValue(uri, out var mediaObject))
            {
                mediaObject = createFn();

                mediaObjects[uri] = mediaObject;
            }

            return mediaObject;
        }

        /// <summary>
        /// Resolves theme font placeholders such as "+mj-lt" to the typeface named in the theme's
        /// font scheme, and reports through isThemeFont whether a placeholder was used.
        /// </summary>
        private static string GetTypefaceName(FontScheme fontScheme, TextFontType textFontType, out bool isThemeFont)
        {
            isThemeFont = false;
            string typeface = textFontType.Typeface.Value;
            // The anchored pattern accepts only the six exact forms, a major (mj) or minor (mn)
            // collection crossed with Latin (lt), complex script (cs) or East Asian (ea), so
            // "+mj-lt2" or "mj-lt" are returned unchanged as plain typefaces.
            Regex reg = new Regex(@"^\+(mj|mn)-(lt|cs|ea)$");
            MatchCollection matches = reg.Matches(typeface);

            if (matches.Count > 0)
            {
                if (fontScheme != null)
                {
                    string collection = matches[0].Groups[1].Value;
                    string script = matches[0].Groups[2].Value;

                    // Example: "+mn-ea" captures "mn" and "ea" and resolves to the minor East
                    // Asian typeface of the scheme.
                    if ("mj" == collection)
                    {
                        switch (script)
                        {
                            case "lt":
                                typeface = fontScheme.MajorFont.LatinFont.Typeface.Value;
                                break;
                            case "cs":
                                typeface = fontScheme.MajorFont.ComplexScriptFont.Typeface.Value;
                                break;
                            case "ea":
                                typeface = fontScheme.MajorFont.EastAsianFont.Typeface.Value;
                                break;
                        }
                    }
                    else
                    {
                        switch (script)
                        {
                            case "lt":
                                typeface = fontScheme.MinorFont.LatinFont.Typeface.Value;
                                break;
                            case "cs":
                                typeface = fontScheme.MinorFont.ComplexScriptFont.Typeface.Value;
                                break;
                            case "ea":
                                typeface = fontScheme.MinorFont.EastAsianFont.Typeface.Value;
                                break;
                        }
                    }
                }

                // This is set for every placeholder match, even when fontScheme is null and the
                // placeholder string itself is returned as the typeface.
                isThemeFont = true;
            }

            return typeface;
        }

        private long SizeOfPart(string uri)
        {
            // Sizes are looked up by part URI string, the same key used for the media object
            // cache.
            return partAccounting.SizeOfPart(uri);
        }

        /// <summary>
        /// Exposes the AudioClip media objects through the shared CollectionProperty helper as a
        /// read-only collection.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<AudioClip> AudioClips => CollectionProperty<AudioClip>();
    }
}
