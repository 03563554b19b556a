using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Vml;
using Valmeria.OpenXml;
using Valmeria.SharedCore;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Png;
using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using ContentPart = DocumentFormat.OpenXml.Presentation.ContentPart;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Office2010.PowerPoint.NonVisualDrawingProperties;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using TextBody = DocumentFormat.OpenXml.Presentation.TextBody;

namespace Valmeria.SlidewiseCore
{
	public partial class PresentationFile
	{
		#region Hyperlinks

		void FindHyperlinksInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			foreach (HyperlinkType hyperlink in slideLike.RootElement.Descendants<HyperlinkType>())
			{
				// Hyperlinks outside any shape are not recorded.
				ShapeRef shape = GetContainingShape(hyperlink, container);
				if (shape == null)
					continue;

				// External links are looked up through the part's hyperlink relationships. Other
				// link types are looked up through its part relationships.
				InternalLinkType linkType = InternalLink.LinkTypeFromAction(hyperlink.Action?.Value);
				if(linkType == InternalLinkType.External)
				{
					//Filter list of overall relationships on our element, so that we only have hyperlinkrelationships, get the first one and then get it's URI.
					var linkUri = slideLike.Part.HyperlinkRelationships
						.Where(x => x.Id == hyperlink.Id)
						.FirstOrDefault()?.Uri;
					string linkUriString = linkUri?.OriginalString;

					if(linkUriString != null)
						GetMediaObject(linkUriString, () => new ExternalLink(linkUriString))
							.AddMediaRef(shape);
				}
				else
				{
					// Zero means no target slide was found. The other internal link types need no
					// slide number, so only a SpecifiedSlide link is dropped when it stays at zero.
					int slideNumber = 0;

					if (InternalLinkType.SpecifiedSlide == linkType)
					{
						//nb: There is no convenient HyperlinkRelationshipParent
						//so we check each relationship the slide-like part to see if it  has a hyperlink ID
						var linkPartUri = slideLike.Part.Parts
							.Where(x => x.RelationshipId == hyperlink.Id)
							.FirstOrDefault()?.OpenXmlPart?.Uri;
						string fn = linkPartUri?.OriginalString;

						if (fn != null)
							slideNumbersFromPartUris.TryGetValue(fn, out slideNumber);
					}

					if (slideNumber != 0 || InternalLinkType.SpecifiedSlide != linkType)
					{
						InternalLink internalLink = new InternalLink(linkType, slideNumber);

						// The link's Id is the lookup key, so links to the same target share one
						// media object.
						GetMediaObject(internalLink.Id, () => internalLink)
							.AddMediaRef(shape);
					}
				}
			}
		}

		#endregion

		#region Ink

		void FindInkInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			foreach (ContentPart contentPart in slideLike.RootElement.Descendants<ContentPart>())
			{
				// Content parts with no drawing properties have no shape identity to report, so
				// they are skipped.
				NonVisualDrawingProperties nvdp = contentPart.Descendants<NonVisualDrawingProperties>().FirstOrDefault();
				if (nvdp == null)
					continue;

				OpenXmlPart inkPart = slideLike.Part.SafeGetPartById(contentPart.Id);
				// Only InkML parts count as ink. Other content parts referenced this way are
				// ignored.
				if (inkPart == null || !inkPart.ContentType.Equals("application/inkml+xml", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				VisitPart(inkPart);
				// The shape reference is built straight from the content part's own properties,
				// because a content part is not found through GetContainingShape.
				var shapeRef = new ShapeRef(container, nvdp.Id.Value, nvdp.Name.Value, nvdp.Hidden.IsTrue());
				string uri;
				GetMediaObject(uri = inkPart.Uri.ToString(),
							   () => new Ink(uri, SizeOfPart(uri), inkPart.ContentType)
				).AddMediaRef(shapeRef);

				// Hidden ink is recorded both as ink and as a hidden shape.
				if (nvdp.Hidden.IsTrue())
					AddToHiddenShapes(shapeRef);
			}
		}

		#endregion

		#region 3D Model

		// Office365 - possibly also from PowerPoint 2019, not in LibreOffice
		void FindThreeDModelsInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			XNamespace am = XNamespace.Get("http://schemas.microsoft.com/office/drawing/2017/model3d");
			XName model3dName = am + "model3d";

			string rNamespaceUri = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

			foreach (OpenXmlElement model3dElem in slideLike.RootElement.Descendants()
													.Where(x => model3dName == x.XName))
			{
				//doesn't seem to be a way to target namespaced attributes with typed OpenXml
				OpenXmlAttribute embedAttr = model3dElem.GetAttributes()
												.Where(attr =>
														attr.LocalName == "embed" &&	//other attributes include link, blip, and pict:id
														attr.NamespaceUri == rNamespaceUri
												).FirstOrDefault();

				ShapeRef shapeRef = GetContainingShape(model3dElem, container);

				if (shapeRef != null)
				{
					// Looks up the part related by the embed id. If no relationship matches,
					// relPart is null and the model is skipped.
					var relPart = slideLike.Part.Parts
						.Where(x => x.RelationshipId == embedAttr.Value)
						.FirstOrDefault();

					OpenXmlPart threeDModelPart = relPart?.OpenXmlPart;
					if (threeDModelPart != null)
					{
						string uri;
						GetMediaObject(uri = threeDModelPart.Uri.ToString(),
							() => new ThreeDModel(uri, SizeOfPart(uri), threeDModelPart.ContentType)
						).AddMediaRef(shapeRef);
					}
				}
			}
		}

		#endregion

		#region Shape Colours

		/// <summary>
		/// Specifies the usages relating to colours.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Flags are represented as powers of 2, so that arbitrary
		/// combinations can be represented using bit operations.
		/// </para>
		/// </remarks>
		[Flags]
		enum ColourUsageFlags
		{
			/// <summary>
			/// None.
			/// </summary>
			None = 0,

			/// <summary>
			/// Chart.
			/// </summary>
			Chart = 1,
			/// <summary>
			/// Colour used for shape
			/// </summary>
			Shape = 2,
			/// <summary>
			/// Colour used for line or outline
			/// </summary>
			Line = 4,
			/// <summary>
			/// Colour used for text
			/// </summary>
			Text = 8,
			/// <summary>
			/// Colour used for highlight
			/// </summary>
			Highlight = 16,
			/// <summary>
			/// Colour used for table style
			/// </summary>
			Table = 32,
			/// <summary>
			/// Colour used for bullet
			/// </summary>
			Bullet = 64,
			/// <summary>
			/// Colour used for shadow
			/// </summary>
			Shadow = 128,
			/// <summary>
			/// Colour used for glow
			/// </summary>
			Glow = 256,
			/// <summary>
			/// Colour used for 3D contour
			/// </summary>
			Contour = 512,
			/// <summary>
			/// Colour used for 3D depth
			/// </summary>
			Depth = 1024
		}

		// Convert a combination of flags to a single value
		static ColourUsages ColourUsageFlagsToColourUsages(ColourUsageFlags flags)
		{
			// Matches exact flag combinations only. Any combination not listed falls to Other, for
			// example Shape | Line | Shadow, or Bullet together with anything else. A colour whose
			// walk meets no owner keeps None and also maps to Other.
			switch (flags)
			{
				case ColourUsageFlags.Chart:
					return ColourUsages.Chart;
				case ColourUsageFlags.Shape | ColourUsageFlags.Line:
					return ColourUsages.ShapeOutline;
				case ColourUsageFlags.Shape:
					return ColourUsages.ShapeFill;
				case ColourUsageFlags.Text | ColourUsageFlags.Line:
					return ColourUsages.TextOutline;
				case ColourUsageFlags.Text:
					return ColourUsages.TextFill;
				case ColourUsageFlags.Text | ColourUsageFlags.Highlight:
					return ColourUsages.TextHighlight;
				case ColourUsageFlags.Table | ColourUsageFlags.Line:
					return ColourUsages.TableBorder;
				case ColourUsageFlags.Table:
					return ColourUsages.TableFill;
				case ColourUsageFlags.Bullet:
					return ColourUsages.Bullet;
				case ColourUsageFlags.Shape | ColourUsageFlags.Shadow:
					return ColourUsages.ShapeShadow;
				case ColourUsageFlags.Text | ColourUsageFlags.Shadow:
					return ColourUsages.TextShadow;
				case ColourUsageFlags.Shape | ColourUsageFlags.Glow:
					return ColourUsages.ShapeGlow;
				case ColourUsageFlags.Text | ColourUsageFlags.Glow:
					return ColourUsages.TextGlow;
				case ColourUsageFlags.Shape | ColourUsageFlags.Contour:
					return ColourUsages.Shape3DContour;
				case ColourUsageFlags.Text | ColourUsageFlags.Contour:
					return ColourUsages.Text3DContour;
				case ColourUsageFlags.Shape | ColourUsageFlags.Depth:
					return ColourUsages.Shape3DDepth;
				case ColourUsageFlags.Text | ColourUsageFlags.Depth:
					return ColourUsages.Text3DDepth;
				default:
					return ColourUsages.Other;
			}
		}

		static ColourUsages GetColourUsages(RgbColorModelHex colourElem, out bool skip)
		{
			//Find the ancestor of any kind to indicate the usage of the colour
			skip = false;

			OpenXmlElement elem = colourElem;
			ColourUsageFlags flags = ColourUsageFlags.None;

			// Walks from the colour element up through its ancestors, collecting usage flags until
			// it reaches an element that decides the usage. Shadow, glow, 3D and line flags keep
			// the walk going, so they combine with the owner found higher up. For example, a
			// colour inside an outer shadow inside shape properties gives Shape | Shadow, which
			// maps to ShapeShadow.
			do
			{
				// These cases set skip and stop the walk. The caller then records nothing for this
				// colour, and the returned usage is not used.
				if (elem is EndParagraphRunProperties)
				{
					//End paragraph colour is described in 19.3.1.34 endParaRPr (End Paragraph Run Properties) of ISO/IEC Primer
					//at https://www.ecma-international.org/wp-content/uploads/ISO-IEC_29500-1_2016.pdf
					//It is not shown on the slide
					skip = true;
					break;
				}
				else if (elem is ColorChange)
				{
					//"This element specifies the color that is available to be changed by the consumer.
					//The replacement color and thresholds are specified using the clrRepl, being in the
					//same set as this element, and blurRad elements."
					//https://learn.microsoft.com/en-us/dotnet/api/documentformat.openxml.drawing.colorchange?view=openxml-3.0.1
					skip = true;
					break;
				}
				else if (elem is Duotone)
				{
					//Color based on another image effect adjustment, so ignore it
					skip = true;
					break;
				}
				else if (elem is HiddenFillProperties || elem is HiddenLineProperties)
				{
					//Colours for "hidden" animations, e.g. appear, scroll, randombars, are not shown on the slide and are not relevant
					skip = true;
					break;
				}
				else if (elem is BulletColor)
				{
					flags |= ColourUsageFlags.Bullet;
					break;
				}
				else if (elem is InnerShadow || elem is OuterShadow || elem is PresetShadow)
				{
					flags |= ColourUsageFlags.Shadow;
				}
				else if (elem is Glow)
				{
					flags |= ColourUsageFlags.Glow;
				}
				else if (elem is ContourColor)    //This is the colour of the 3-D outer border
				{
					flags |= ColourUsageFlags.Contour;
				}
				else if (elem is ExtrusionColor)    //this is the colour of the 3-D inner border
				{
					flags |= ColourUsageFlags.Depth;
				}
				else if (elem is LinePropertiesType)
				{
					flags |= ColourUsageFlags.Line;
				}
				else if (elem is Highlight)
				{
					flags |= ColourUsageFlags.Highlight;
				}

				// This check runs on the same element after the branches above. An element
				// reaching here could in principle add a flag and also decide the owner in the
				// same step.
				if (elem is DocumentFormat.OpenXml.Presentation.ShapeProperties ||
					elem is DocumentFormat.OpenXml.Presentation.BackgroundProperties ||
					elem is DocumentFormat.OpenXml.Drawing.ShapeProperties ||
					elem is DocumentFormat.OpenXml.Presentation.GroupShapeProperties ||
					elem is DocumentFormat.OpenXml.Drawing.Table)
				{
					flags |= ColourUsageFlags.Shape;
					break;
				}
				else if (elem is RunProperties ||
					elem is DefaultRunProperties ||
					elem is TextBody)
				{
					//A colour for a text leading break is equivalent to emptiness (it seems)
					//<a:endParaRPr lang="en-GB" sz="2800" dirty="0"/>
					if (elem.Parent is Break)
					{
						skip = true;
						break;
					}

					flags |= ColourUsageFlags.Text;
					break;
				}
				else if (elem is TableCellProperties)
				{
					flags |= ColourUsageFlags.Table;
					break;
				}
			} while ((elem = elem.Parent) != null);

			return ColourUsageFlagsToColourUsages(flags);
		}

		void FindShapeColoursInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			// Themes are skipped here, so RGB colours in theme parts are never recorded by this
			// method.
			if (container is ThemeRef)
			{
				return;  //we have a separate mechanism for detecting Theme colours
			}
			foreach (var colour in slideLike.RootElement.Descendants<RgbColorModelHex>())
			{
				// Colours with no value set are ignored.
				if (colour.Val.HasValue)
				{
					ColourUsages usages = GetColourUsages(colour, out bool skip);
					if (!skip)
					{
						MediaRef mediaRef = null;
						// Background colours are tied to the container as a whole, not to a shape,
						// so they do not need a containing shape.
						if (IsBackground(colour))
						{
							mediaRef = new BackgroundRef(container);
						}
						else
						{
							mediaRef = GetContainingShape(colour, container);
						}

						if (mediaRef != null)
						{
							// The key is "#" followed by the raw hex value, with no change of
							// case. Colours that differ only in case therefore give separate
							// entries.
							string id = "#" + colour.Val.Value;
							// GetOrAddMediaRef is used so that several colour elements on the same
							// shape add their usages to one reference instead of making
							// duplicates.
							GetMediaObject(id, () => new Colour(id))
								.GetOrAddMediaRef(mediaRef)
								.AddColourUsages(usages);
						}
					}
				}
			}
		}

		#endregion

		#region Text Language

		void FindShapeLanguagesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			foreach (TextCharacterPropertiesType textProps in slideLike.RootElement.Descendants<TextCharacterPropertiesType>())
			{
				if (null != textProps.Language && textProps.Language.HasValue)
				{
					ShapeRef shapeRef = GetContainingShape(textProps, container);
					if (shapeRef != null)
					{
						Language lang = new Language(textProps.Language.Value);
						GetMediaObject(lang.Id, () => lang).AddMediaRef(shapeRef);
					}
				}
			}
		}

		#endregion

		void FindMediaInSlideLike(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			VisitPart(slideLike.Part);
			FindShapeFontsInContainer(slideLike, container);
			FindShapeOLEObjectsInContainer(slideLike, container);
			FindShapeImagesInContainer(slideLike, container);
			FindShapeAudioInContainer(slideLike, container);
			FindShapeVideosInContainer(slideLike, container);
			FindShapeChartsInContainer(slideLike, container);
			FindShapeVmlImagesInContainer(slideLike, container);
			FindTagsInContainer(slideLike);
			FindDiagramMediaInContainer(slideLike, container);
			FindHyperlinksInContainer(slideLike, container);
			FindInkInContainer(slideLike, container);
			FindThreeDModelsInContainer(slideLike, container);
			FindShapeColoursInContainer(slideLike, container);
			FindShapeLanguagesInContainer(slideLike, container);
			FindAutoFitShapesInContainer(slideLike, container);
			FindShapeFontStylesInContainer(slideLike, container);
			FindHiddenListStyleShapesInContainer(slideLike, container);

			// Both the adapter and the container must be of the matching kind. Slides and notes
			// slides each feed their own empty-placeholder list.
			if (slideLike is SlideAdapter && container is SlideRef)
			{
				FindEmptyPlaceholdersInSlideOrNotesSlide((SlideAdapter)slideLike, (SlideRef)container, emptyPlaceholders);
			}
			else if (slideLike is NotesSlideAdapter && container is NotesSlideRef)
			{
				FindEmptyPlaceholdersInSlideOrNotesSlide((NotesSlideAdapter)slideLike, (NotesSlideRef)container, emptyNotesPlaceholders);
			}

			// Theme object defaults are scanned only once for each master, not for each slide or
			// layout.
			if (container is MasterRef)
			{
				FindFontsInObjectDefaults(slideLike.ThemePart.Theme, (MasterRef)container);
				FindColoursInObjectDefaults(slideLike.ThemePart.Theme, (MasterRef)container);
				FindFontStylesInObjectDefaults(slideLike.ThemePart.Theme, (MasterRef)container);
			}
		}

		void FindShapeFontStylesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			// Only the elements chosen by GetFontStyleElements are considered, and only those
			// inside a shape are recorded.
			foreach (TextCharacterPropertiesType charProps in GetFontStyleElements(slideLike.RootElement))
			{
				ShapeRef shapeRef = GetContainingShape(charProps, container);
				if (shapeRef != null)
				{
					AssociateFontStylesWithShapeLike(charProps, shapeRef);
				}
			}
		}

		void AssociateFontStylesWithShapeLike(TextCharacterPropertiesType charPropsElem, MediaRef mediaRef)
		{
			List<FontStyles> found = new List<FontStyles>();
			if (charPropsElem.Bold.IsTrue())
			{
				found.Add(FontStyles.Bold);
			}

			if (charPropsElem.Italic.IsTrue())
			{
				found.Add(FontStyles.Italic);
			}

			if (charPropsElem.Capital != null && charPropsElem.Capital.HasValue)
			{
				switch (charPropsElem.Capital.Value)
				{
					case TextCapsValues.Small:
						found.Add(FontStyles.SmallCaps);
						break;
					case TextCapsValues.All:
						found.Add(FontStyles.AllCaps);
						break;
				}
			}

			if (charPropsElem.Strike != null && charPropsElem.Strike.HasValue)
			{
				switch (charPropsElem.Strike.Value)
				{
					case TextStrikeValues.SingleStrike:
						found.Add(FontStyles.SngStrike);
						break;
					case TextStrikeValues.DoubleStrike:
						found.Add(FontStyles.DblStrike);
						break;
				}

			}

			if (charPropsElem.Underline != null && charPropsElem.Underline.HasValue)
			{
				// An underline counts only when one is set to a value other than None. Different
				// underline kinds all map to Underline.
				if (charPropsElem.Underline.Value != TextUnderlineValues.None)
				{
					found.Add(FontStyles.Underline);
				}
			}

			foreach (FontStyles fontStyle in found)
			{
				FontStyle existingFontStyleRef;
				// Builds the lookup lazily, so there is one FontStyle object for each style across
				// the whole presentation.
				if (!fontStylesLookup.TryGetValue(fontStyle, out existingFontStyleRef))
				{
					existingFontStyleRef = new FontStyle(fontStyle);
					fontStylesLookup[fontStyle] = existingFontStyleRef;
				}

				existingFontStyleRef.AddMediaRef(mediaRef);
			}
		}

		void FindHiddenListStyleShapesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			foreach (var containingShapeElem in GetShapesWithHiddenListStylesInContainer(slideLike.RootElement))
			{
				ShapeRef shapeRef = MakeShapeRef(containingShapeElem, container);
				shapesWithHiddenListStyles.Add(shapeRef);
			}
		}

		static IEnumerable<OpenXmlElement> GetShapesWithHiddenListStylesInContainer(OpenXmlPartRootElement rootElement)
		{
			return rootElement.Descendants<TextBody>()
				.Where(bodyElem =>
				{
					Shape shapeParent = bodyElem.Parent as Shape;
					// Keeps only text bodies that sit directly under a shape, that shape is not a
					// placeholder, and the list style has at least one child. A text body whose
					// parent is not a Shape makes shapeParent null, so it is let through here and
					// filtered later by the cast to Shape.
					return shapeParent?.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape == null &&
							bodyElem.ListStyle != null &&
							bodyElem.ListStyle.HasChildren;
				})
				.Select(bodyElem => GetContainingShapeElement(bodyElem) as Shape)
				.Where(shapeElem => shapeElem != null);
		}

		void FindAutoFitShapesInContainer(SlideLikeAdapter slideLike, MediaRefContainerRef container)
		{
			//We don't check the TextBody's parent is the shape (which it should be),
			//so that we can call this function outside the shape element context too (e.g. on table cells).
			foreach (TextBody bodyElem in slideLike.RootElement.Descendants<TextBody>())
			{
				// Text bodies outside any shape give null here and are skipped. Autofit None adds
				// the shape to no list.
				ShapeRef shapeRef = GetContainingShape(bodyElem, container);
				if (shapeRef != null)
				{
					DocumentFormat.OpenXml.OpenXmlElement autofitElem;
					AutofitTypes autofit = GetAutofitType(bodyElem, out autofitElem);
					switch(autofit)
					{
						case AutofitTypes.DoNotAutofit:
							shapesWithNoAutofit.Add(shapeRef);
							break;
						case AutofitTypes.ShrinkText:
							shapesWithShrinkText.Add(shapeRef);
							break;
						case AutofitTypes.ResizeToFit:
							shapesWithResizeToFit.Add(shapeRef);
							break;
					}
				}
			}
		}


		static AutofitTypes GetAutofitType(TextBody bodyElem, out OpenXmlElement autofitElem)
		{
			// Only the first autofit child counts. Any later noAutofit, normAutofit or spAutoFit
			// siblings are ignored.
			autofitElem = bodyElem.BodyProperties.ChildElements.FirstOrDefault(
				child => child is NoAutoFit ||
					child is NormalAutoFit ||
					child is ShapeAutoFit
				);
			var noAutofit = autofitElem is NoAutoFit;
			var normAutofit = autofitElem is NormalAutoFit;
			var shapeAutofit = autofitElem is ShapeAutoFit;

			if (noAutofit)
			{
				return AutofitTypes.DoNotAutofit;
			}
			else if (normAutofit)
			{
				return AutofitTypes.ShrinkText;
			}
			else if (shapeAutofit)
			{
				return AutofitTypes.ResizeToFit;
			}
			else
			{
				//No autofit element: a shape that is not a placeholder and holds text does not autofit.
				var shapeParent = bodyElem.Parent as Shape;

				// A placeholder with no autofit element gets None here. A shape that is not a
				// placeholder gets DoNotAutofit only if it holds a run or field, so empty text
				// boxes are not counted.
				if (!(shapeParent?.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape != null))
				{
					// Runs and fields are the only things treated as content. Paragraphs holding
					// only breaks or end-paragraph properties count as empty.
					if (bodyElem.Descendants<Run>().Any() || bodyElem.Descendants<Field>().Any())
					{
						return AutofitTypes.DoNotAutofit;
					}
					else
					{
						return AutofitTypes.None; //Don't count it.
					}
				}

				//PowerPoint does not count it as being ResizeToFit
				return AutofitTypes.None;
			}
		}

	

		void FindEmptyPlaceholdersInSlideOrNotesSlide(SlideLikeAdapter slideLike, MediaRefContainerRef slideOrNotesSlideRef, List<ShapeRef> emptyPlaceholdersCollection)
		{
			foreach (Shape shapeElem in slideLike.RootElement.Descendants<Shape>())
			{
				PlaceholderShape placeholder = shapeElem.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape;
				if (placeholder != null)
				{
					TextBody tb = shapeElem.TextBody;
					// A placeholder counts as empty when it has no text body, or its body has no
					// run or field. It must also have no visible styling of its own and no
					// non-empty layout placeholder behind it.
					if (tb == null || (!tb.Descendants<Run>().Any() && !tb.Descendants<Field>().Any()))
					{
						if (!NonEmptyLayoutPlaceholders.PlaceholderHasVisibleStyling(placeholder, true) && !nonEmptyLayoutPlaceholders.IsNonEmpty(slideLike.Part, placeholder))
						{
							ShapeRef shapeRef = MakeShapeRef(shapeElem, slideOrNotesSlideRef);
							emptyPlaceholdersCollection.Add(shapeRef);

							// The shape is recorded both as an empty placeholder and as a hidden
							// shape.
							if (shapeRef.Hidden)
								AddToHiddenShapes(shapeRef);
						}
					}
				}
			}
		}


	}
}
