/*
 * Base for commands that remove slide designs no slide uses. RemoveUnusedDesignsIfNotPreserved
 * takes a set of design indexes and keeps those that any slide's layout belongs to. It deletes the
 * rest unless they are marked preserved. The single-design overload checks the preserved flag
 * first and passes one index through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Commands {
    internal abstract class UnusedDesignsBaseCommand : CommandBase {
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;

        public UnusedDesignsBaseCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        protected static void RemoveUnusedDesignsIfNotPreserved(
            Presentation pres,
            HashSet<int> designs
        ) {
            HashSet<int> used = new HashSet<int>();
            // Only candidate indexes are recorded as used; designs outside the set are never
            // touched.
            foreach (Slide slide in pres.Slides) {
                int designIndex = slide.CustomLayout.Design.Index;
                if (designs.Contains(designIndex)) {
                    used.Add(designIndex);
                }
            }
            // Delete in reverse order so as not to render any
            // pending references to later designs moot
            foreach (var removeIndex in designs.ToList().OrderByDescending(x => x)) {
                if (!used.Contains(removeIndex)) {
                    var design = pres.Designs[removeIndex];
                    // A preserved design survives here even when no slide uses it.
                    if (MsoTriState.msoFalse == design.Preserved) {
                        pres.Designs[removeIndex].Delete();
                    }
                }
            }
        }

        protected void RemoveUnusedDesignIfNotPreserved(
            Presentation pres,
            Design design
        ) {
            if (MsoTriState.msoFalse == design.Preserved) {
                RemoveUnusedDesignsIfNotPreserved(
                    pres,
                    new HashSet<int> { design.Index }
                );
            }
        }
    }
}
