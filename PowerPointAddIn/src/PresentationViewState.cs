/*
 * Records the view settings of a presentation's first document window and puts them back later.
 * Capture reads the view type, the active pane, the current slide, the zoom and whether the window
 * was the application's active window. It returns null when there is no window or when a COM call
 * outside the inner try blocks fails. Each optional setting is read in its own try, so a failing
 * read only leaves that field at its default. Restore applies the settings in a fixed order: view
 * type, slide, active pane, zoom and then activation. Each step catches its own COMException, so a
 * failing step does not stop the later ones.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn
{
   internal sealed class PresentationViewState
   {
      /// <summary>
      /// Instances only come from Capture.
      /// </summary>
      private PresentationViewState()
      {
      }

      public static PresentationViewState Capture(PowerPoint.Presentation pres)
      {
         try
         {
            if (pres.Windows.Count < 1)
            {
               return null;
            }

            // COM collections are 1-based, so index 1 is the first window.
            var wnd = pres.Windows[1];
            var ret = new PresentationViewState
                      {
                          viewType = wnd.GetRealViewType()
                      };

            try
            {
               ret.wasActiveWindow = ReferenceEquals(wnd.Application.ActiveWindow, wnd);
            }
            catch (COMException)
            {
            }

            try
            {
               // If this read fails, activePaneViewType stays null and RestoreActivePane does
               // nothing.
               ret.activePaneViewType = wnd.ActivePane.ViewType;
            }
            catch (COMException)
            {
            }

            try
            {
               // If the view's Slide is not a Slide, slideIndex stays 0, which RestoreSlide treats
               // as nothing to restore.
               var slide = wnd.View.Slide as PowerPoint.Slide;
               if (slide != null)
               {
                  ret.slideIndex = slide.SlideIndex;
               }
            }
            catch (COMException)
            {
            }

            try
            {
               ret.zoomToFit = wnd.View.ZoomToFit;
               ret.zoom = wnd.View.Zoom;
            }
            catch (COMException)
            {
            }

            return ret;
         }
         catch (COMException)
         {
            // for now, pretend we don't have a state to restore
            return null;
         }
      }

      public void Restore(PowerPoint.Presentation pres)
      {
         try
         {
            if (pres.Windows.Count < 1)
            {
               return;
            }

            var wnd = pres.Windows[1];
            // The view type comes first because the slide and pane steps look up panes of the
            // window's current view.
            RestoreViewType(wnd);
            RestoreSlide(wnd, pres);
            RestoreActivePane(wnd);
            RestoreZoom(wnd);

            // Activation comes last, so the window gets focus only after all view changes.
            if (wasActiveWindow)
            {
               try
               {
                  wnd.Activate();
               }
               catch (COMException)
               {
               }
            }
         }
         catch (COMException)
         {
         }
      }

      private void RestoreViewType(PowerPoint.DocumentWindow wnd)
      {
         // Only the four types in restorableViewTypes are written back; for any other captured
         // type the window keeps its current view.
         if (!restorableViewTypes.Contains(viewType))
         {
            return;
         }

         try
         {
            // ViewType is assigned only when it differs, so a matching view is left alone.
            if (wnd.GetRealViewType() != viewType)
            {
               wnd.ViewType = viewType;
            }
         }
         catch (COMException)
         {
         }
      }

      private void RestoreSlide(PowerPoint.DocumentWindow wnd, PowerPoint.Presentation pres)
      {
         if (slideIndex < 1)
         {
            return;
         }

         try
         {
            var maxSlideIndex = pres.Slides.Count;
            if (maxSlideIndex < 1)
            {
               return;
            }

            // Clamps to the current slide count, e.g. captured slide 12 in a presentation that now
            // has 8 slides goes to slide 8.
            var newSlideIndex = Math.Min(slideIndex,
                                         maxSlideIndex);

            // The slide pane is activated before GotoSlide, and RestoreActivePane, which runs
            // next, activates the captured pane again afterwards.
            var pane = FindPane(wnd,
                                PowerPoint.PpViewType.ppViewSlide);
            if (pane != null)
            {
               pane.Activate();
            }

            wnd.View.GotoSlide(newSlideIndex);
         }
         catch (COMException)
         {
         }
      }

      private void RestoreActivePane(PowerPoint.DocumentWindow wnd)
      {
         if (!activePaneViewType.HasValue)
         {
            return;
         }

         try
         {
            var activePane = FindPane(wnd,
                                      activePaneViewType.Value);
            if (activePane != null)
            {
               activePane.Activate();
            }
         }
         catch (COMException)
         {
         }
      }

      private void RestoreZoom(PowerPoint.DocumentWindow wnd)
      {
         try
         {
            wnd.View.ZoomToFit = zoomToFit;
            // The stored percentage is only written when fit-to-window is not on, and only if it
            // was read.
            if ((MsoTriState.msoTrue != zoomToFit) && zoom.HasValue)
            {
               wnd.View.Zoom = zoom.Value;
            }
         }
         catch (COMException)
         {
         }
      }

      private static PowerPoint.Pane FindPane(PowerPoint.DocumentWindow wnd,
                                              PowerPoint.PpViewType paneViewType)
      {
         // Returns null when the window has no pane of that view type.
         return wnd.Panes.Cast<PowerPoint.Pane>()
                          .FirstOrDefault(ppPane => ppPane.ViewType == paneViewType);
      }

      #region data

      private static readonly PowerPoint.PpViewType[] restorableViewTypes =
         {
             PowerPoint.PpViewType.ppViewNormal,
             PowerPoint.PpViewType.ppViewSlideSorter,
             PowerPoint.PpViewType.ppViewNotesPage,
             PowerPoint.PpViewType.ppViewOutline
         };

      private PowerPoint.PpViewType viewType;

      private PowerPoint.PpViewType? activePaneViewType;

      /// <summary>
      /// Zero means no slide was captured.
      /// </summary>
      private int slideIndex;

      private int? zoom;

      private MsoTriState zoomToFit;

      private bool wasActiveWindow;

      #endregion data
   }
}
