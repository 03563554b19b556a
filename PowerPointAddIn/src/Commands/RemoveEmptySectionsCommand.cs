/*
 * Deletes every section that currently holds no slides, asking PowerPoint directly for each
 * section's slide count, then saves the presentation.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Delete all empty sections.
    /// </summary>
    internal class RemoveEmptySectionsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveEmptySections;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveEmptySections"];

        public RemoveEmptySectionsCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            var ppPresentation = context.Presentation;
            var sectionProps = ppPresentation.SectionProperties;
            // Reverse buffers all matching indexes before the first delete, and deletion then runs
            // from the highest index down. For example, with empty sections 2 and 4, deleting 2
            // first would shift the old 4 to index 3, and index 4 would name the wrong section or
            // none.
            foreach (var idx in Enumerable.Range(1, sectionProps.Count).Where(i => sectionProps.SlidesCount(i) == 0).Reverse())  // from end to beginning so as not to confuse the index as we're deleting
            {
                RemoveEmptySectionCommand.DeleteEmptySection(sectionProps, idx);
            }
            // Save runs even when no section was empty.
            ppPresentation.Save();
        }
    }
}
