/*
 * Decides whether a placeholder on a slide or notes slide has a counterpart with visible styling
 * on its slide layout or notes master. The first query for a layout or notes master scans all of
 * its placeholders once. It keeps only those with a non-empty outline or a fill, and caches them
 * as a PlaceholderSet keyed by the part's URI. A placeholder is then looked up in that set by one
 * of three keys: as anonymous, by a unique type, or by index. Notes slide image placeholders
 * always count as non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Valmeria.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Valmeria.SlidewiseCore
{
	internal class NonEmptyLayoutPlaceholders
	{
		private Dictionary<string, PlaceholderSet> nonEmptyPlaceholders;

		public NonEmptyLayoutPlaceholders()
		{
			this.nonEmptyPlaceholders = new Dictionary<string, PlaceholderSet>();
		}

		/// <summary>
		/// Gets a value indicating whether a placeholder is non-empty. Both the
		/// <see cref="SlidePart"/> or the <see cref="NotesSlidePart"/>
		/// are valid roots; any other part is rejected.
		/// </summary>
		/// <param name="slideOrNotesSlidePart">The root part, either a <see cref="SlidePart"/>
		/// or a <see cref="NotesSlidePart"/>.</param>
		/// <param name="placeholderElem">The placeholder element to check.</param>
		/// <returns>True if the corresponding placeholder of the layout or notes master is non-empty.</returns>
		public bool IsNonEmpty(OpenXmlPart slideOrNotesSlidePart, PlaceholderShape placeholderElem)
		{
			var slidePart = slideOrNotesSlidePart as SlidePart;
			if (slidePart != null)
			{
				return IsNonEmpty(slideOrNotesSlidePart, slidePart.SlideLayoutPart, placeholderElem);
			}

			var notesPart = slideOrNotesSlidePart as NotesSlidePart;
			if (notesPart != null)
			{
				return IsNonEmpty(slideOrNotesSlidePart, notesPart.NotesMasterPart, placeholderElem);
			}

			throw new ArgumentException("Must be SlidePart or NotesSlidePart", "slideOrNotesSlidePart");
		}

		private bool IsNonEmpty(OpenXmlPart slideOrNotesSlidePart, OpenXmlPart layoutOrNotesMasterPart,
			PlaceholderShape placeholderElem)
		{
			bool isNotesSlide = slideOrNotesSlidePart is NotesSlidePart;
			string layoutOrNotesMasterUri = layoutOrNotesMasterPart.Uri.OriginalString;

			// The cache is keyed by the part's original URI string, so slides that share a layout
			// reuse one scan. The scan runs even when the slide image shortcut below decides the
			// result.
			if (!this.nonEmptyPlaceholders.ContainsKey(layoutOrNotesMasterUri))
			{
				this.nonEmptyPlaceholders.Add(layoutOrNotesMasterUri,
					FindNonEmptyPlaceholderIds(layoutOrNotesMasterPart));
			}

			if (isNotesSlide && PlaceholderIsSlideImage(placeholderElem))
			{
				return true;
			}

			// The anonymous test must come first, because an anonymous placeholder has no Type to
			// pass to the unique-type lookup.
			if (PlaceholderIsAnonymous(placeholderElem))
			{
				return this.nonEmptyPlaceholders[layoutOrNotesMasterUri].ContainsAnonymous;
			}
			else if (PlaceholderIsUniqueType(placeholderElem, isNotesSlide))
			{
				return this.nonEmptyPlaceholders[layoutOrNotesMasterUri]
					.ContainsUnique(placeholderElem.Type.Value);
			}
			else
			{
				// A placeholder without an index is looked up as index 0, so a typed but
				// non-unique placeholder with no idx matches the layout's idx 0 entry.
				return this.nonEmptyPlaceholders[layoutOrNotesMasterUri]
					.ContainsIndex(GetPlaceholderIndex(placeholderElem));
			}
		}

		/// <summary>
		/// Walks up three parents from the placeholder element to reach the enclosing shape or
		/// picture. It then reports whether that element's shape properties contain a non-empty
		/// outline or any blip, solid, gradient or pattern fill at any depth. A fill nested inside
		/// an outline counts as well.
		/// </summary>
		public static bool PlaceholderHasVisibleStyling(PlaceholderShape placeholderElem,
			bool includingSlideBackgroundFill = false)
		{
			ShapeProperties shapeProps;
			Shape parentShape = placeholderElem.Parent.Parent.Parent as Shape;
			Picture parentPicture = placeholderElem.Parent.Parent.Parent as Picture;

			if (parentShape != null)
			{
				shapeProps = parentShape.ShapeProperties;
			}
			else
			{
				shapeProps = parentPicture.ShapeProperties;
			}

			// A background fill only counts when the caller asks for it and the owner is a shape,
			// because pictures are not checked for this flag.
			if (includingSlideBackgroundFill && parentShape != null && parentShape.UseBackgroundFill.IsTrue())
			{
				return true;
			}

			return HasNonEmptyOutline(shapeProps)
				|| shapeProps.Descendants<Drawing.BlipFill>().Any()
				|| shapeProps.Descendants<Drawing.SolidFill>().Any()
				|| shapeProps.Descendants<Drawing.GradientFill>().Any()
				|| shapeProps.Descendants<Drawing.PatternFill>().Any();
		}

		private static PlaceholderSet FindNonEmptyPlaceholderIds(OpenXmlPart slideLayoutOrNotesMasterPart)
		{
			bool isNotesMasterPart = slideLayoutOrNotesMasterPart is NotesMasterPart;
			var result = new PlaceholderSet();

			foreach (var phEl in slideLayoutOrNotesMasterPart.RootElement.Descendants<PlaceholderShape>())
			{
				// we record the placeholder only if it has any visible styling (e.g. defines an outline)
				// otherwise we would consider it empty
				if (PlaceholderHasVisibleStyling(phEl))
				{
					if (PlaceholderIsAnonymous(phEl))
					{
						result.AddAnonymous();
					}
					else if (PlaceholderIsUniqueType(phEl, isNotesMasterPart))
					{
						result.AddUnique(phEl.Type.Value);
					}
					else
					{
						result.AddIndex(GetPlaceholderIndex(phEl));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The orientation is part of the test, so a placeholder with only an orientation is
		/// matched by index 0 rather than as anonymous.
		/// </summary>
		private static bool PlaceholderIsAnonymous(PlaceholderShape placeholderElem)
		{
			// a placeholder without type, index and orientation is anonymous
			return placeholderElem.Type == null && null == placeholderElem.Index
				&& placeholderElem.Orientation == null;
		}

		private static bool PlaceholderIsSlideImage(PlaceholderShape placeholderElem)
		{
			return PlaceholderIsType(placeholderElem, PlaceholderValues.SlideImage);
		}

		private static bool PlaceholderIsType(PlaceholderShape placeholderElem, PlaceholderValues type)
		{
			var el = placeholderElem.Type;
			return el != null && el.HasValue && type == el.Value;
		}

		/// <summary>
		/// On notes parts every typed placeholder is unique. On slides only the seven types listed
		/// below are unique, so a typed body placeholder is matched by its index instead.
		/// </summary>
		private static bool PlaceholderIsUniqueType(PlaceholderShape placeholderElem, bool isNotes)
		{
			var el = placeholderElem.Type;
			bool isUnique = el != null && el.HasValue;

			if (isNotes || !isUnique)
			{
				return isUnique;
			}

			var type = el.Value;

			if (type == PlaceholderValues.Title
				|| type == PlaceholderValues.CenteredTitle
				|| type == PlaceholderValues.SubTitle
				|| type == PlaceholderValues.DateAndTime
				|| type == PlaceholderValues.SlideNumber
				|| type == PlaceholderValues.Footer
				|| type == PlaceholderValues.Header)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// An outline counts when it holds any descendant other than NoFill. For example, an
		/// outline whose only child is noFill is empty, while one that contains a solidFill is not.
		/// An outline with no children at all is also empty.
		/// </summary>
		private static bool HasNonEmptyOutline(ShapeProperties shapePropsElem)
		{
			foreach (var outlineEl in shapePropsElem.Descendants<DocumentFormat.OpenXml.Drawing.Outline>())
			{
				if (outlineEl.Descendants().Where(x => !(x is DocumentFormat.OpenXml.Drawing.NoFill)).Any())
				{
					return true;
				}
			}

			return false;
		}

		private static uint GetPlaceholderIndex(PlaceholderShape placeholderElem)
		{
			return placeholderElem.Index?.Value ?? 0u;
		}
	}
}
