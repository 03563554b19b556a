/*
 * Builds user-facing names for presentation object references from localized resource strings.
 * Slide-based names are formatted with a number offset that the caller supplies.
 * GetFullDisplayName combines a media item's parent name with its own name.
 */
using Valmeria.SlidewiseCore;
using System;
using System.Globalization;

namespace PowerPointAddIn
{
  static class CoreExtensionMethods
  {
    /// <summary>
    /// Validates the arguments first, then formats by reference type; Shape returns its name
    /// unchanged, and unhandled types return *ERROR* instead of throwing.
    /// </summary>
    public static string GetDisplayName(this ObjectRef reference, int? slideNumberOffset = null)
    {
      switch (reference.RefType)
      {
        case ObjectRefType.Slide:
        case ObjectRefType.NotesSlide:
          // Slide and notes slide names need the offset because the stored index is added to it;
          // without it the sum would be null, so the method throws ArgumentException instead.
          if (!slideNumberOffset.HasValue)
            throw new ArgumentException("Missing argument", nameof(slideNumberOffset));

          break;
      }

      switch (reference.RefType)
      {
        case ObjectRefType.Background:
          return Properties.Resources.DisplayNameBackground;

        case ObjectRefType.MasterStyle:
          return Properties.Resources.DisplayNameMasterStyle;

        case ObjectRefType.Shape:
          var shapeRef = (ShapeRef)reference;
          return shapeRef.Name;

        case ObjectRefType.Slide:
          var slideRef = (SlideRef)reference;
          // Example: SlideIndex 4 with offset 1 formats the slide resource string with 5.
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameSlide, slideRef.SlideIndex + slideNumberOffset);

        case ObjectRefType.SlideLayout:
          var layoutRef = (SlideLayoutRef)reference;
          // The layout name is qualified by its slide master's name, and both are passed into the
          // format string in that order.
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameSlideLayout, layoutRef.SlideMaster.Name, layoutRef.Name);

        case ObjectRefType.SlideMaster:
          var masterRef = (SlideMasterRef)reference;
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameSlideMaster, masterRef.Name);

        case ObjectRefType.NotesSlide:
          var notesSlideRef = (NotesSlideRef)reference;
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameNotesSlide, notesSlideRef.SlideIndex + slideNumberOffset);

        case ObjectRefType.NotesMaster:
          var notesMasterRef = (NotesMasterRef)reference;
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameNotesMaster, notesMasterRef.Name);

        case ObjectRefType.HandoutMaster:
          var handoutMasterRef = (HandoutMasterRef)reference;
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameHandoutMaster, handoutMasterRef.Name);

        case ObjectRefType.Theme:
          var themeRef = (ThemeRef)reference;
          return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameTheme, themeRef.Name);

        case ObjectRefType.Presentation:
          return Properties.Resources.DisplayNamePresentation;

        case ObjectRefType.DefaultTextStyle:
          return Properties.Resources.DisplayNameDefaultTextStyle;

        case ObjectRefType.DefaultShape:
          return Properties.Resources.DisplayNameDefaultShape;

        case ObjectRefType.DefaultTextBox:
          return Properties.Resources.DisplayNameDefaultTextBox;

        case ObjectRefType.DefaultLine:
          return Properties.Resources.DisplayNameDefaultLine;

        default:
          return "*ERROR*";
      }
    }

    public static string GetFullDisplayName(this MediaRef reference, int slideNumberOffset)
    {
      // The offset is passed only to the parent's name; for a parent slide with SlideIndex 2 and
      // offset 1, the result is the slide name for 3, then a colon and space, then the media name.
      return reference.Parent.GetDisplayName(slideNumberOffset) + ": " + reference.GetDisplayName();
    }
  }
}
