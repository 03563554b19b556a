/*
 * Shared base for speaker-notes commands. It collects, for each slide that has a notes page, the
 * notes-page body placeholders that contain text. Each one is paired with its slide's index.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Commands
{
    internal abstract class SpeakerNotesBaseCommand : 
        CommandBase
    {
        public SpeakerNotesBaseCommand(System.Func<TreeListNode, bool> fn) : base(fn)
        {
        }

        protected static List<SlideNotesPlaceholder> GetNotesPlaceholders(Presentation pres)
        {
            // The capacity is set to the slide count. The list itself can end up shorter, when
            // slides have no notes, or longer, when a notes page has several body placeholders
            // with text.
            var retVal = new List<SlideNotesPlaceholder>(pres.Slides.Count);
            foreach (Slide slide in pres.Slides)
            {
                if (MsoTriState.msoTrue == slide.HasNotesPage)
                {
                    foreach (Shape shape in slide.NotesPage.Shapes)
                    {
                        // Only body placeholders that have text are kept. Titles, slide images and
                        // empty notes are skipped.
                        if (MsoShapeType.msoPlaceholder == shape.Type &&
                            PpPlaceholderType.ppPlaceholderBody == shape.PlaceholderFormat.Type
                            && MsoTriState.msoTrue == shape.TextFrame.HasText)
                        {
                            retVal.Add(new SlideNotesPlaceholder(slide.SlideIndex, shape));
                        }
                    }
                }
            }

            return retVal;
        }
    }
}
