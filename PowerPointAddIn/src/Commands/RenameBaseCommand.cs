/*
 * Shared rename flow for masters and layouts. Each public entry point gathers the names its target
 * sits among and passes them, with its own dialog title and label, to one private routine. That
 * routine shows a RenameForm and, on OK, writes the new name and saves. Derived commands require a
 * clean, writable presentation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Base class for Rename commands.
    /// </summary>
    internal abstract class RenameBaseCommand : CommandBase
    {
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;

        public RenameBaseCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        /// <summary>
        /// Rename custom layout
        /// </summary>
        public void RenameLayout(OwnerWindow ownerWindow, Presentation pres, CustomLayout ppLayout, IWin32Window owner)
        {
            // Layout names come only from the same master's custom layouts, and they include the
            // layout being renamed.
            var existingNames = from layout in ppLayout.Design.SlideMaster.CustomLayouts.OfType<CustomLayout>() select layout.Name;
            RenameDesignOrLayout(ownerWindow, pres, ppLayout, existingNames, PowerPointAddIn.Properties.Resources.RenameLayoutFormTitle, PowerPointAddIn.Properties.Resources.RenameLayoutFormLabel, owner);
        }
        /// <summary>
        /// Rename design (master)
        /// </summary>
        public void RenameDesign(OwnerWindow ownerWindow, Presentation pres, Design ppDesign, IWin32Window owner)
        {
            // Master names come from every design in the presentation, and it is the design's Name
            // that is read and written.
            var existingNames = from design in pres.Designs.OfType<Design>() select design.Name;
            RenameDesignOrLayout(ownerWindow, pres, ppDesign, existingNames, PowerPointAddIn.Properties.Resources.RenameMasterFormTitle, PowerPointAddIn.Properties.Resources.RenameMasterFormLabel, owner);
        }

        /// <summary>
        /// The target is dynamic so that either a Design or a CustomLayout can be passed and its
        /// Name read and set. A wrong type or member therefore fails at run time, not at compile
        /// time.
        /// </summary>
        void RenameDesignOrLayout(OwnerWindow ownerWindow, Presentation pres, dynamic ppDesignOrLayout, IEnumerable<string> existingNames, string caption, string label, IWin32Window owner)
        {
            // The using block disposes the form after the dialog closes, whatever the result.
            using (var form = new RenameForm(ownerWindow, caption, label))
            {
                form.ObjectName = ppDesignOrLayout.Name;
                form.ExistingNames = existingNames;
                // Any result other than OK, such as Cancel, leaves the name unchanged and skips
                // the save.
                if (DialogResult.OK == form.ShowDialog(owner))
                {
                    ppDesignOrLayout.Name = form.ObjectName;
                    pres.Save();
                }
            }
        }
    }
}
