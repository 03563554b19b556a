/*
 * Removes hidden list styles by editing the saved file and reopening it. The target is either the
 * single shape on the clicked node or every shape the analysed file lists as having such styles.
 */
using System.Linq;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Remove hidden list styles from the Presentation
    /// </summary>
    internal class RemoveHiddenListStylesCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveHiddenListStyles;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextDeleteHiddenListStyles"];

        public RemoveHiddenListStylesCommand(System.Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            System.Collections.Generic.IEnumerable<MediaRef> refsToUpdate;
            // A node whose tag holds a shape reference narrows the work to that one shape. Any
            // other node means all the listed shapes.
            if (context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.IsRef<ShapeRef>(out var shapeRef))
            {
                refsToUpdate = new[] { shapeRef };
            }
            else
            {
                // This list comes from the analysed file, not from a fresh read of PowerPoint.
                refsToUpdate = context.PresentationFile.ShapesWithHiddenListStyles;
            }
            if (context.ConfirmReopen())
            {
                // The lambda captures refsToUpdate and passes it along with the saved file's local
                // path. This only runs after the user confirms the reopen.
                context.SaveDoActionAndReopen((localPath) => PresentationFile.RemoveHiddenListStyles(localPath, new FileOpener(), refsToUpdate));
            }
        }
    }
}
