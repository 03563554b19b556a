using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn
{
    /// <summary>
    /// Extension methods that manage PowerPoint object complexity or provide additional functionality
    /// </summary>
    static class PowerPointExtensionMethods
    {

        /// <summary>
        /// Identify the effective MSO shape type of a PowerPoint shape; this return value will
        /// match what the Executor would identify as the media type.  
        /// </summary>
        /// <remarks>
        /// This needs to be kept in sync with the switch in MediaSourceExtractor.
        /// </remarks>
        public static OfficeEnums.MsoShapeType GetEffectiveType(this Shape ppShape)
        {
            // Match any placeholders to their types; Otherwise encapsulate the type
            OfficeEnums.MsoShapeType ppType = (OfficeEnums.MsoShapeType)ppShape.Type;
            if (OfficeEnums.MsoShapeType.msoPlaceholder == ppType)
            {
                // A placeholder reports msoPlaceholder itself; ContainedType gives the kind of
                // content it holds, such as a picture or chart.
                ppType = (OfficeEnums.MsoShapeType)ppShape.PlaceholderFormat.ContainedType;
            }

            // Non-placeholder shapes keep their reported type unchanged.
            return ppType;
        }

        /// <summary>
        /// Determine whether a PowerPoint shape is has a media source that could be shown or
        /// drawn.
        /// </summary>
        /// <remarks>
        /// This needs to be kept in sync with SlideMediaLocator.CacheMediaObjects.
        /// </remarks>
        public static bool GetIsDrawingShape(this Shape ppShape)
        {
            // Determine media type; If we found something, we've got a drawing
            OfficeEnums.MsoShapeType ppType = ppShape.GetEffectiveType();
            // The type is already resolved through placeholders, so msoPlaceholder only remains if
            // ContainedType itself reports it.
            switch (ppType)
            {
                case OfficeEnums.MsoShapeType.msoAutoShape:
                case OfficeEnums.MsoShapeType.msoCallout:
                case OfficeEnums.MsoShapeType.msoFreeform:
                case OfficeEnums.MsoShapeType.msoGroup:
                case OfficeEnums.MsoShapeType.msoEmbeddedOLEObject:
                case OfficeEnums.MsoShapeType.msoLine:
                case OfficeEnums.MsoShapeType.msoPlaceholder:
                case OfficeEnums.MsoShapeType.msoTextBox:
                case OfficeEnums.MsoShapeType.msoInk:
                    return true;

                // Pictures, media, charts, tables and other types are not treated as drawings.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determine whether a PowerPoint shape actually represents something else--something that
        /// won't support all sorts of operations that we might desire for a shape.
        /// </summary>
        public static bool GetIsPseudoShape(this Shape ppShape)
        {
            // Reading Id is used only as a probe; its value is discarded.
            try
            {
                // Probe test; if this call works on a shape, the shape won't be a pseudo
                _ = ppShape.Id;
                return false;
            }
            catch (NotImplementedException)
            {
                // Only NotImplementedException marks a pseudo shape; other exceptions propagate to
                // the caller.
                return true;
            }
        }

        /// <summary>
        /// Query for both shape ranges from a selection
        /// Remarks:
        /// (1) Handles invalid parent exceptions
        /// </summary>
        public static void GetShapeRanges(this Selection ppSelection, out ShapeRange ppShapeRange, out ShapeRange ppChildShapeRange)
        {
            // Clear outputs
            ppShapeRange = ppChildShapeRange = null;

            // Load both ranges
            if (ppSelection.HasChildShapeRange)
            {
                // Child ranges exist when shapes inside a group are selected.
                ppChildShapeRange = ppSelection.ChildShapeRange;
            }

            // PowerPoint will throw an exception that it cannot provide a range whenever the parent
            // isn't "Normal": It doesn't place nicely with the IDE (among other things), so we can't

            // keep it from "blowing up in our faces."

            try
            {
                // When the parent view isn't Normal this throws with HRESULT 0x80048240, which is
                // swallowed so ppShapeRange stays null; other COM errors still propagate.
                ppShapeRange = ppSelection.ShapeRange;
            }
            catch (COMException e) when (unchecked((int)0x80048240) == e.HResult)
            {

            }
        }

        /// <summary>
        /// Query for the only selected shape, if there is a single selected shape;
        /// Otherwise, null
        /// </summary>
        /// <returns></returns>
        public static Shape GetSingleShape(this Selection ppSelection)
        {
            // Can only proceed if we have a normal selection of some sort
            if (PpSelectionType.ppSelectionShapes == ppSelection.Type ||
                PpSelectionType.ppSelectionText == ppSelection.Type)
            {
                // Query for both ranges
                GetShapeRanges(ppSelection,
                                out ShapeRange ppShapeRange,
                                out ShapeRange ppChildShapeRange);

                // Prefer real objects to pseudo shapes
                if (ppChildShapeRange is object && 1 == ppChildShapeRange.Count && !GetIsPseudoShape(ppChildShapeRange[1]))
                {
                    // COM collections are 1-based, so index 1 is the only element.
                    return ppChildShapeRange[1];
                }

                // Falls back to the top-level shape, which may be the group containing a pseudo
                // child shape.
                if (ppShapeRange is object && 1 == ppShapeRange.Count)
                {
                    return ppShapeRange[1];
                }
            }

            // Indeterminate
            return null;
        }

        /// <summary>
        /// Normal view can report ppViewNormal even when a pane shows the slide master or outline;
        /// this returns the pane's view in that case.
        /// </summary>
        public static PpViewType GetRealViewType(this DocumentWindow wnd)
        {
            PpViewType viewType = wnd.ViewType;
            if (PpViewType.ppViewNormal == viewType)
            {
                foreach (var pane in wnd.Panes.OfType<Pane>())
                {
                    if (PpViewType.ppViewSlideMaster == pane.ViewType ||
                        PpViewType.ppViewOutline == pane.ViewType)
                    {
                        viewType = pane.ViewType;
                        // The first matching pane wins; other view types are returned as reported.
                        break;
                    }
                }
            }

            return viewType;
        }
    }
}
