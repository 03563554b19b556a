/*
 * Analyses an opened presentation package and records sizes, fonts, clean-up candidates, master
 * and layout details and colour scheme names in the partial class's fields. AnalyseInternal opens
 * the file and rejects unsupported producers. It then visits the package parts, embedded fonts,
 * slides, notes, masters, layouts and themes in document order, numbering each kind from 1. The
 * container refs built from those numbers are turned back into parts by GetPartForContainer and
 * GetAddImageAdapterForContainer, which take the nth part with Skip(n - 1). After the read
 * callback returns, part accounting works out the structure size and reports leftover parts, and
 * then the temporary lookups are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SixLabors.ImageSharp;
using DocumentFormat.OpenXml.Packaging;
using Valmeria.SharedCore;
using Valmeria.OpenXml;
using DocumentFormat.OpenXml.Presentation;

namespace Valmeria.SlidewiseCore
{
	public partial class PresentationFile
	{
		/// <summary>
		/// Resolves a container ref to an adapter around its part. Numbers are 1-based positions in
		/// the ordered part lists, so SlideIndex 3 skips two slide parts and takes the third. A
		/// number past the end makes First throw InvalidOperationException, and a number of 0 or
		/// less skips nothing and yields the first part. Ref types not matched here return null.
		/// </summary>
		static AddImage.Adapter GetAddImageAdapterForContainer(PresentationPart presentationPart, MediaRefContainerRef container)
		{
			if (container is SlideRef slideRef)
			{
				return new AddImage.SlideAdapter(GetSlidePartsInOrder(presentationPart).Skip(slideRef.SlideIndex - 1).First());
			}
			else if (container is NotesSlideRef notesSlideRef)
			{
				// The notes part is that of the numbered slide, so it is null when that slide has
				// no notes.
				return new AddImage.NotesSlideAdapter(GetSlidePartsInOrder(presentationPart).Skip(notesSlideRef.SlideIndex - 1).First().NotesSlidePart);
			}
			else if (container is SlideMasterRef slideMasterRef)
			{
				return new AddImage.SlideMasterAdapter(GetSlideMasterPartsInOrder(presentationPart).Skip(slideMasterRef.MasterNumber - 1).First());
			}
			else if (container is SlideLayoutRef slideLayoutRef)
			{
				// A layout number only counts within its own master, so the master ref is resolved
				// first by recursion. The cast needs that ref to resolve to a slide master
				// adapter.
				return new AddImage.SlideLayoutAdapter(GetSlideLayoutPartsInOrder((SlideMasterPart)GetAddImageAdapterForContainer(presentationPart, slideLayoutRef.SlideMaster).Part).Skip(slideLayoutRef.SlideLayoutNumber - 1).First());
			}
			else if (container is NotesMasterRef notesMasterRef)
			{
				return new AddImage.NotesMasterAdapter(GetNotesMasterPartsInOrder(presentationPart).Skip(notesMasterRef.MasterNumber - 1).First());
			}
			else if (container is HandoutMasterRef handoutMasterRef)
			{
				return new AddImage.HandoutMasterAdapter(GetHandoutMasterPartsInOrder(presentationPart).Skip(handoutMasterRef.MasterNumber - 1).First());
			}
			else if (container is ThemeRef themeRef)
			{
				// Themes are found by name among the themes of slide masters only. The earliest
				// master with a matching name wins, and no match makes First throw.
				return new AddImage.ThemeAdapter(GetSlideMasterPartsInOrder(presentationPart).Where(slideMasterPart => (string)slideMasterPart.ThemePart.Theme.Name == themeRef.Name).First().ThemePart);
			}
			return null;
		}

		/// <summary>
		/// Applies the same numbering rules as the adapter lookup but returns the bare part. There
		/// is no ThemeRef branch, so a theme ref yields null.
		/// </summary>
		static OpenXmlPart GetPartForContainer(PresentationPart presentationPart, MediaRefContainerRef container)
		{
			if (container is SlideRef slideRef)
			{
				return GetSlidePartsInOrder(presentationPart).Skip(slideRef.SlideIndex - 1).First();
			}
			else if (container is NotesSlideRef notesSlideRef)
			{
				return GetSlidePartsInOrder(presentationPart).Skip(notesSlideRef.SlideIndex - 1).First().NotesSlidePart;
			}
			else if (container is SlideMasterRef slideMasterRef)
			{
				return GetSlideMasterPartsInOrder(presentationPart).Skip(slideMasterRef.MasterNumber - 1).First();
			}
			else if (container is SlideLayoutRef slideLayoutRef)
			{
				// The `as` cast gives null when the master ref resolves to a part that is not a
				// slide master.
				return GetSlideLayoutPartsInOrder(GetPartForContainer(presentationPart, slideLayoutRef.SlideMaster) as SlideMasterPart).Skip(slideLayoutRef.SlideLayoutNumber - 1).First();
			}
			else if (container is NotesMasterRef notesMasterRef)
			{
				return GetNotesMasterPartsInOrder(presentationPart).Skip(notesMasterRef.MasterNumber - 1).First();
			}
			else if (container is HandoutMasterRef handoutMasterRef)
			{
				return GetHandoutMasterPartsInOrder(presentationPart).Skip(handoutMasterRef.MasterNumber - 1).First();
			}
			return null;
		}

		private void AnalyseInternal(string path, IFileOpener opener, IEnumerable<string> installedFontNames)
		{
			WithFileOpenRead(path, opener, (doc, strm) =>
			{
				// The version is checked before any state is touched, so a rejected file leaves
				// earlier results in place.
				if (!CheckSupportedVersion(doc))
					throw new InvalidFileFormatException("Non-Microsoft file or older than PowerPoint 2016");

				Size = strm.Length;
				// partAccounting reads compressed sizes from the open stream and lives only for
				// this analysis; it is set to null at the end of the method.
				partAccounting = new DocumentPartAccounting(new ZipCompressedSize(strm), null);
				ZipOverheadSize = partAccounting.ZipOverheadSize;

				// Every result collection is replaced at the start of each run, so repeated
				// analysis starts empty. BuildCleanUpView replaces animatedSlides once more.
				emptyPlaceholders = new List<ShapeRef>();
				emptyNotesPlaceholders = new List<ShapeRef>();
				hiddenShapes = new List<ShapeRef>();
				hiddenShapesUniqueNames = new HashSet<string>();
				shapesWithThemeOverrides = new List<ShapeRef>();
				shapesWithShrinkText = new List<ShapeRef>();
				shapesWithResizeToFit = new List<ShapeRef>();
				shapesWithNoAutofit = new List<ShapeRef>();
				shapesWithHiddenListStyles = new List<ShapeRef>();
				fontStylesLookup = new Dictionary<FontStyles, FontStyle>();
				animatedSlides = new List<MediaRefContainerRef>();

				// The thumbnail is optional, so its size is set only when the part exists.
				if (doc.ThumbnailPart != null)
				{
					VisitPart(doc.ThumbnailPart);
					ThumbnailSize = SizeOfPart(doc.ThumbnailPart.Uri.ToString());
				}

				// Visit the main parts of the presentation package
				var presentationPart = doc.PresentationPart;
				VisitPart(presentationPart);
				AddHiddenDataPart(presentationPart.UserDefinedTagsPart, HiddenDataType.Tags);

				var presentation = presentationPart.Presentation;

				VisitPartIfNoChildParts(presentationPart.CommentAuthorsPart);
				VisitPartIfNoChildParts(presentationPart.PresentationPropertiesPart);
				VisitPartIfNoChildParts(presentationPart.TableStylesPart);

				// The authors part has no typed property here, so it is looked up among the
				// presentation part's children by relationship type. The first match is used.
				var authorsPart = presentationPart.Parts.Select(pair => pair.OpenXmlPart).Where(part => "http://schemas.microsoft.com/office/2018/10/relationships/authors" == part.RelationshipType).FirstOrDefault();
				if (authorsPart != null)
				{
					VisitPartIfNoChildParts(authorsPart);
				}
				VisitPart(presentationPart.ViewPropertiesPart);

				FindCustomXmlParts(presentationPart);
				FindRevisionTrackingParts(presentationPart);

				FontsEmbedded = presentation.EmbedTrueTypeFonts.IsTrue();
				bool fontsSubsetted = presentation.SaveSubsetFonts.IsTrue();
				bool fontsSubsettedOnSlide = false;

				if (presentation.EmbeddedFontList != null)
				{
					// Each entry registers up to four variants. A variant that is absent passes a
					// null id.
					foreach (var item in presentation.EmbeddedFontList)
					{
						var embeddedFont = (EmbeddedFont)item;
						var typeface = embeddedFont.Font.Typeface;

						AddEmbeddedFont(typeface, FontVariant.Regular, presentationPart, embeddedFont.RegularFont?.Id);
						AddEmbeddedFont(typeface, FontVariant.Bold, presentationPart, embeddedFont.BoldFont?.Id);
						AddEmbeddedFont(typeface, FontVariant.Italic, presentationPart, embeddedFont.ItalicFont?.Id);
						AddEmbeddedFont(typeface, FontVariant.BoldItalic, presentationPart, embeddedFont.BoldItalicFont?.Id);

						CheckEmbeddedFont(presentationPart, embeddedFont, out bool subsetted, out bool restricted);
						if (subsetted)
						{
							fontsSubsettedOnSlide = true;
						}
						if (restricted)
						{
							HasRestrictedFonts = true;
						}
					}
				}

				// Subsetting is reported when either the presentation-level flag or any single
				// embedded font check says so.
				FontsSubsetted = (fontsSubsetted || fontsSubsettedOnSlide);

				// Look for fontStyles in any text objects in default text object
				if (presentation.DefaultTextStyle != null)
				{
					FindFontsInDefaultTextStyle(presentation.DefaultTextStyle);
				}

				// Maps each slide part URI to its 1-based position; for example, the third slide
				// in order maps to 3.
				int slideNumber = 1;
				slideNumbersFromPartUris = new Dictionary<string, int>();
				foreach (var slidePart in GetSlidePartsInOrder(presentationPart))
				{
					slideNumbersFromPartUris[slidePart.Uri.ToString()] = slideNumber++;
				}

				BuildMasterDetails(presentationPart);

				BuildCleanUpView(presentationPart);
				BuildColourSchemeNames(presentationPart);

				// A set is used because several masters can share a theme part, and each theme
				// should be visited only once in the loop below.
				var themeParts = new HashSet<ThemePart>();
				int slideNumber2 = 1;
				foreach (var slidePart in GetSlidePartsInOrder(presentationPart))
				{
					AddUserDefinedTagsParts(slidePart.UserDefinedTagsParts);

					// slideNumber2 follows the same order as slideNumbersFromPartUris, so a
					// SlideRef here agrees with that lookup and with GetPartForContainer.
					var slideRef = new SlideRef(slideNumber2);
					var slideAdapter = new SlideAdapter(slidePart);
					FindMediaInSlideLike(slideAdapter, slideRef);

					if (slidePart.NotesSlidePart != null)
					{
						AddUserDefinedTagsParts(slidePart.NotesSlidePart.UserDefinedTagsParts);

						var notesSlideRef = new NotesSlideRef(slideNumber2);
						var notesSlideAdapter = new NotesSlideAdapter(slidePart.NotesSlidePart);
						FindMediaInSlideLike(notesSlideAdapter, notesSlideRef);
					}

					slideNumber2++;
				}

				// Master numbers run across the whole presentation, and layout numbers restart at
				// 1 for each master. The second layout of the third master is therefore ref (3,
				// 2).
				int assignedMasterNum = 1;
				foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart))
				{
					AddUserDefinedTagsParts(slideMasterPart.UserDefinedTagsParts);

					var slideMasterRef = new SlideMasterRef(assignedMasterNum, slideMasterPart.ThemePart.Theme.Name);
					var slideMasterAdapter = new SlideMasterAdapter(slideMasterPart);
					FindMediaInSlideLike(slideMasterAdapter, slideMasterRef);

					int assignedLayoutNumber = 1;
					foreach (var slideLayoutPart in GetSlideLayoutPartsInOrder(slideMasterPart))
					{
						AddUserDefinedTagsParts(slideLayoutPart.UserDefinedTagsParts);

						var slideLayoutRef = new SlideLayoutRef(slideMasterRef, assignedLayoutNumber, slideLayoutPart.SlideLayout.CommonSlideData.Name);
						var slideLayoutAdapter = new SlideLayoutAdapter(slideLayoutPart);
						FindMediaInSlideLike(slideLayoutAdapter, slideLayoutRef);

						assignedLayoutNumber++;
					}

					themeParts.Add(slideMasterPart.ThemePart);
					assignedMasterNum++;
				}

				// Notes and handout masters are numbered the same way. Their themes join the set
				// so that they are visited too.
				int assignedNotesMasterNum = 1;
				foreach (var notesMasterPart in GetNotesMasterPartsInOrder(presentationPart))
				{
					AddUserDefinedTagsParts(notesMasterPart.UserDefinedTagsParts);

					var notesMasterRef = new NotesMasterRef(assignedNotesMasterNum, notesMasterPart.ThemePart.Theme.Name);
					var notesMasterAdapter = new NotesMasterAdapter(notesMasterPart);
					FindMediaInSlideLike(notesMasterAdapter, notesMasterRef);

					themeParts.Add(notesMasterPart.ThemePart);
					assignedNotesMasterNum++;
				}

				int assignedHandoutMasterNum = 1;
				foreach (var handoutMasterPart in GetHandoutMasterPartsInOrder(presentationPart))
				{
					AddUserDefinedTagsParts(handoutMasterPart.UserDefinedTagsParts);

					var handoutMasterRef = new HandoutMasterRef(assignedHandoutMasterNum, handoutMasterPart.ThemePart.Theme.Name);
					var handoutMasterAdapter = new HandoutMasterAdapter(handoutMasterPart);
					FindMediaInSlideLike(handoutMasterAdapter, handoutMasterRef);

					themeParts.Add(handoutMasterPart.ThemePart);
					assignedHandoutMasterNum++;
				}

				// Themes are searched only after every master has added its theme part, which
				// gives one pass per distinct theme.
				foreach (var themePart in themeParts)
				{
					VisitPart(themePart);

					var themeRef = new ThemeRef(themePart.Theme.Name);
					FindShapeImagesInTheme(themePart, themeRef);
				}
			});

			// Runs after the read callback. URIs already recorded as media objects are left out of
			// the structure size.
			DocumentStructureSize = partAccounting.CalculateDocumentStructureSize(uri => mediaObjects.ContainsKey(uri));

			// Parts that no visit accounted for are added under the label "unknown", so their
			// sizes still show in the report.
			foreach (var partUri in partAccounting.FindUnidentifiedPartUris())
			{
				// Add missing parts to mediaObjects so that they are included in the report
				GetMediaObject(partUri, () => new UnidentifiedPart(partUri, SizeOfPart(partUri), "unknown"));
			}

			// Runs only after every font use has been gathered. The lookups cleared afterwards are
			// needed only during analysis.
			FindSubstitutedFonts(installedFontNames);
			mediaRefLookupForFonts = null;
			partAccounting = null;
			nonEmptyLayoutPlaceholders = null;
		}

		/// <summary>
		/// A package without extended file properties returns false, which makes AnalyseInternal
		/// throw InvalidFileFormatException.
		/// </summary>
		private bool CheckSupportedVersion(PresentationDocument doc)
		{
			var extendedFileProperties = doc.ExtendedFilePropertiesPart?.Properties;
			if (extendedFileProperties == null)
				return false;

			string application = extendedFileProperties.Application?.Text;
			string appVersion = extendedFileProperties.ApplicationVersion?.Text;
			return SupportedVersion.Check(application, appVersion, "PowerPoint");
		}

		/// <summary>
		/// Builds the clean-up lists: slides with comments, hidden slides, slides with non-empty
		/// notes, and animated slides, masters and layouts. Each list uses the same 1-based
		/// numbering as the rest of the analysis.
		/// </summary>
		private void BuildCleanUpView(PresentationPart presentationPart)
		{
			commentSlides = new List<Slide>();
			hiddenSlides = new List<Slide>();
			notesSlides = new List<NotesSlideRef>();
			slides = new List<Slide>();
			animatedSlides = new List<MediaRefContainerRef>();

			int assignedSlideNumber = 1;
			foreach (var slidePart in GetSlidePartsInOrder(presentationPart))
			{
				var slide = new Slide(assignedSlideNumber);
				slides.Add(slide);

				// Is it a clean up view slide?
				if (slidePart.SlideCommentsPart != null)
				{
					// Slides with legacy comments are listed here, and modern comments are checked
					// only in the else branch, so each slide is listed at most once.
					commentSlides.Add(slide);
					VisitPartIfNoChildParts(slidePart.SlideCommentsPart);
				}
				else
				{
					// Modern comments live in a part of their own relationship type (a typed part in
					// newer Open XML SDKs, an extended part in older ones). They are only looked for
					// when there is no legacy comments part, so a slide is listed at most once.
					var userCommentsPart = slidePart.Parts.Where(x => x.OpenXmlPart.RelationshipType == "http://schemas.microsoft.com/office/2018/10/relationships/comments").Select(x => x.OpenXmlPart).FirstOrDefault();
					if (userCommentsPart != null)
					{
						commentSlides.Add(slide);
						VisitPartIfNoChildParts(userCommentsPart);
					}
				}

				// A slide counts as hidden only when Show is present and false. A missing
				// attribute means the slide is shown.
				if (slidePart.Slide.Show != null && slidePart.Slide.Show.Value == false)
				{
					hiddenSlides.Add(slide);
				}

				if (HasAnimations(slidePart.Slide.Timing))
				{
					animatedSlides.Add(new SlideRef(assignedSlideNumber));
				}

				if (slidePart.NotesSlidePart != null)
				{
					// Notes count only when the body placeholder's containing shape holds at least
					// one text run. An empty body placeholder, or notes without one, are not
					// listed.
					var shape = slidePart.NotesSlidePart.NotesSlide.Descendants<PlaceholderShape>().Where(ph => PlaceholderValues.Body == ph.Type).FirstOrDefault();
					if (shape != null)
					{
						// Found body placeholder
						var containingElement = GetContainingShapeElement(shape);
						if (containingElement != null && containingElement.Descendants<DocumentFormat.OpenXml.Drawing.Run>().Any())
						{
							var notesSlideRef = new NotesSlideRef(assignedSlideNumber);
							notesSlides.Add(notesSlideRef);
						}
					}
				}

				assignedSlideNumber++;
			}

			// Masters and layouts are checked for animation with the same numbering as
			// AnalyseInternal, so their refs match the refs used for media.
			int assignedMasterNum = 1;
			foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart))
			{
				var slideMasterRef = new SlideMasterRef(assignedMasterNum, slideMasterPart.ThemePart.Theme.Name);
				if (HasAnimations(slideMasterPart.SlideMaster.Timing))
				{
					animatedSlides.Add(slideMasterRef);
				}

				int assignedLayoutNumber = 1;
				foreach (var slideLayoutPart in GetSlideLayoutPartsInOrder(slideMasterPart))
				{
					if (HasAnimations(slideLayoutPart.SlideLayout.Timing))
					{
						var slideLayoutRef = new SlideLayoutRef(slideMasterRef, assignedLayoutNumber, slideLayoutPart.SlideLayout.CommonSlideData.Name);
						animatedSlides.Add(slideLayoutRef);
					}
					assignedLayoutNumber++;
				}
				assignedMasterNum++;
			}
		}

		/// <summary>
		/// Returns false when there is no timing element, no time node list, or an empty list.
		/// Otherwise it returns true only if some CommonBehavior element is present anywhere under
		/// the timing.
		/// </summary>
		private static bool HasAnimations(Timing timing)
		{
			return timing == null || timing.TimeNodeList == null || !timing.TimeNodeList.HasChildren
				? false
				: timing.Descendants<CommonBehavior>().Any();
		}

		/// <summary>
		/// Accepts a null theme part and then adds nothing. Custom colours without an RGB hex value
		/// are skipped, while a missing name is passed on as null.
		/// </summary>
		private void BuildMasterCustomColours(ThemePart themePart, IMasterBuilder builder)
		{
			var customColourList = themePart?.Theme?.CustomColorList;
			if (customColourList != null)
			{
				foreach (var customColourElement in customColourList.Descendants<DocumentFormat.OpenXml.Drawing.CustomColor>())
				{
					string name = customColourElement.Name?.Value;
					string value = customColourElement.RgbColorModelHex?.Val?.Value;
					if (value != null)
					{
						builder.AddCustomColour(new CustomColour(name, value));
					}
				}
			}
		}

		private void BuildMasterDetails(PresentationPart presentationPart)
		{
			slideMasters = new List<SlideMaster>();

			// Feed in layout details from the masterPart to layouts represented
			// in the slides
			var layoutsLookup = new Dictionary<string, SlideLayout>();
			var handoutMasterPart = presentationPart.HandoutMasterPart;
			// A handout master and a notes master are always created with number 1, even when the
			// part is absent; in that case the theme name is null.
			handoutMaster = new HandoutMaster(1, handoutMasterPart?.ThemePart?.Theme?.Name?.Value);
			BuildMasterCustomColours(handoutMasterPart?.ThemePart, handoutMaster);

			var notesMasterPart = presentationPart.NotesMasterPart;
			notesMaster = new NotesMaster(1, notesMasterPart?.ThemePart?.Theme?.Name?.Value);
			BuildMasterCustomColours(notesMasterPart?.ThemePart, notesMaster);

			int masterNumber = 1;
			foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart))
			{
				// A master without a Preserve attribute is treated as not preserved.
				bool preserve = slideMasterPart.SlideMaster.Preserve?.Value ?? false;
				string themeName = slideMasterPart.ThemePart.Theme.Name?.Value;
				var slideMaster = new SlideMaster(masterNumber, themeName, preserve);
				BuildMasterCustomColours(slideMasterPart.ThemePart, slideMaster);
				slideMasters.Add(slideMaster);

				int layoutNumber = 1;
				foreach (var slidelayoutPart in GetSlideLayoutPartsInOrder(slideMasterPart))
				{
					string name = slidelayoutPart.SlideLayout.CommonSlideData.Name?.Value;
					var layoutType = slidelayoutPart.SlideLayout.Type;
					// Layouts without a type attribute are labelled "CustomLayout"; otherwise the
					// enum value's name is used.
					string masterLayoutType = "CustomLayout";
					if (layoutType != null && layoutType.HasValue)
					{
						masterLayoutType = layoutType.Value.ToString();
					}
					var layout = new SlideLayout(slideMaster, layoutNumber, name, masterLayoutType);
					slideMaster.AddLayout(layout);

					// Keyed by layout part URI so that slides can find their layout below.
					// Dictionary.Add throws if the same URI appears twice.
					layoutsLookup.Add(slidelayoutPart.Uri.ToString(), layout);

					layoutNumber++;
				}
				masterNumber++;
			}

			int slideNumber = 1;
			// Find the layout parts used by a slide.
			foreach (var slidePart in GetSlidePartsInOrder(presentationPart))
			{
				// These Slide objects are separate from those in BuildCleanUpView. They serve only
				// to tie each slide number to its layout.
				var slide = new Slide(slideNumber);
				foreach (var slideLayoutPart in slidePart.Parts.Where(x => x.OpenXmlPart is SlideLayoutPart).Select(x => x.OpenXmlPart))
				{
					// The indexer throws KeyNotFoundException if a slide points at a layout that
					// is not listed under any master.
					var layout = layoutsLookup[slideLayoutPart.Uri.ToString()];
					layout.AddSlide(slide);
				}

				slideNumber++;
			}
		}

		/// <summary>
		/// The override's colour scheme name wins unless it is null or empty; otherwise the theme's
		/// own scheme name is used, which may be null.
		/// </summary>
		private static string GetColourSchemeName(ThemePart themePart, ThemeOverridePart themeOverridePart)
		{
			var name = themeOverridePart?.ThemeOverride?.ColorScheme?.Name?.Value;
			if (string.IsNullOrEmpty(name))
				name = themePart?.Theme?.ThemeElements?.ColorScheme?.Name?.Value;
			return name;
		}

		/// <summary>
		/// Records the colour scheme name for each master and slide, keyed by container unique
		/// name. Masters are recorded with a null theme name in their refs.
		/// </summary>
		private void BuildColourSchemeNames(PresentationPart presentationPart)
		{
			colourSchemeNameByUniqueName = new Dictionary<string, string>();

			void Record(MediaRefContainerRef containerRef, ThemePart themePart, ThemeOverridePart themeOverridePart)
			{
				colourSchemeNameByUniqueName[containerRef.UniqueName] = GetColourSchemeName(themePart, themeOverridePart);
			}

			int assignedMasterNum = 1;
			foreach (var slideMasterPart in GetSlideMasterPartsInOrder(presentationPart))
			{
				Record(new SlideMasterRef(assignedMasterNum, null), slideMasterPart.ThemePart, null);
				assignedMasterNum++;
			}

			var notesMasterPart = presentationPart.NotesMasterPart;
			if (notesMasterPart != null)
			{
				Record(new NotesMasterRef(1, null), notesMasterPart.ThemePart, null);
			}

			var handoutMasterPart = presentationPart.HandoutMasterPart;
			if (handoutMasterPart != null)
			{
				Record(new HandoutMasterRef(1, null), handoutMasterPart.ThemePart, null);
			}

			int assignedSlideNumber = 1;
			foreach (var slidePart in GetSlidePartsInOrder(presentationPart))
			{
				// A slide takes the theme of its layout's master. If any link in that chain is
				// missing, only the slide's own override can supply a name.
				Record(new SlideRef(assignedSlideNumber), slidePart.SlideLayoutPart?.SlideMasterPart?.ThemePart, slidePart.ThemeOverridePart);

				var notesSlidePart = slidePart.NotesSlidePart;
				if (notesSlidePart != null)
				{
					// Notes slides take the notes master theme, which is null when there is no
					// notes master.
					Record(new NotesSlideRef(assignedSlideNumber), notesMasterPart?.ThemePart, notesSlidePart.ThemeOverridePart);
				}

				assignedSlideNumber++;
			}
		}

	}
}
