/*
 * Deletes the section behind the clicked tree node when its tag marks it as empty. The section is
 * located by its ID, and the presentation is saved only if it was found. DeleteEmptySection is
 * shared with the command that removes all empty sections.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Delete the empty section that was right-clicked on.
    /// </summary>
    internal class RemoveEmptySectionCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveEmptySection;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveEmptySections"];

        public RemoveEmptySectionCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            SectionProperties secProps;

            var tag = context.InvokedNode.Tag;
            // Both checks must hold. Any other tag, or a section not marked empty, leaves the
            // presentation untouched.
            if (tag is SectionNodeTag sectionTag && sectionTag.IsEmpty)
            {
                var ppPresentation = context.Presentation;
                secProps = ppPresentation.SectionProperties;
                // Indexes 1 to Count are searched for the tag's section ID. FirstOrDefault yields
                // 0 when no ID matches.
                var idx = Enumerable.Range(1, secProps.Count).FirstOrDefault(i => secProps.SectionID(i) == sectionTag.SectionId);    // find index from section id
                // 0 is never a valid 1-based section index, so it serves as the not-found marker,
                // and then no delete or save happens.
                if (idx != 0)
                {
                    DeleteEmptySection(ppPresentation.SectionProperties, idx);
                    ppPresentation.Save();
                }
            }
        }
        public static void DeleteEmptySection(SectionProperties props, int index)
        {
            // The false argument deletes the section but not its slides. Both callers pass only
            // sections that are empty, by tag or by slide count.
            props.Delete(index, false);
        }
    }
}
