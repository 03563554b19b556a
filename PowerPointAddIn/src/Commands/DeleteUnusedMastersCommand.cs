/*
 * Deletes every master that the context reports as unused, and then saves the presentation once.
 * Each master is addressed through its index in Presentation.Designs.
 */
using System;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class DeleteUnusedMastersCommand :
        CommandBase
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionDeleteUnusedMasters; }
        }

        public override bool NeedsCleanPresentation
        {
            get { return true; }
        }

        public override bool NeedsWriteablePresentation
        {
            get { return true; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextCancel"]; }
        }

        public DeleteUnusedMastersCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // Indexes are deleted from highest to lowest, because deleting one design moves every
            // later design down by one. For example, with unused masters 2 and 4, design 4 goes
            // first and then design 2. Deleting 2 first would shift the old design 4 to 3, and the
            // wrong design would then be deleted.
            foreach (var designIndex in context.GetUnusedMasters()
                                         .Select(master => master.MasterNumber).OrderByDescending(x => x))
            {
                context.Presentation.Designs[designIndex].Delete();
            }

            context.Presentation.Save();
        }
    }
}
