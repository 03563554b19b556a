/*
 * Lets the user move slides from one layout to another layout, possibly under a different master,
 * through ReassignLayoutForm. If the user confirms, each chosen slide gets the new custom layout.
 * The design the slides came from is then passed to RemoveUnusedDesignIfNotPreserved, and the
 * presentation is saved.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class ReassignSlidesCommand :
        UnusedDesignsBaseCommand
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionReassignSlides; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextUnstackSelected"]; }
        }

        public override Visibility Visibility
        {
            get { return Visibility.Index; }
        }

        public ReassignSlidesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var node = context.InvokedNode;
            var layout = (node.Tag as NodeTag)?.ObjectRef as SlideLayout;
            // The invoked node may sit one level below the layout node. If its tag is not a
            // SlideLayout, the command looks at the parent node instead.
            if (null == layout)
            {
                node = node.ParentNode;
                layout = (node.Tag as NodeTag)?.ObjectRef as SlideLayout;
            }
            // The master is taken from the parent of whichever node held the layout.
            var master = (node.ParentNode.Tag as NodeTag)?.ObjectRef as SlideMaster;

            using (var f = new ReassignLayoutForm(context.PresentationFile.SlideMasters, master, layout, context.SlideNumberOffset))
            {
                var dr = f.ShowDialog(context.Window);
                if (DialogResult.OK == dr)
                {
                    var pres = context.Presentation;

                    // The old design is read through the layout's first slide before any slide is
                    // moved. After the reassignment, those slides may no longer point to that
                    // design.
                    Design oldDesign = pres.Slides[layout.Slides[0].SlideIndex].Design;

                    // The target layout is found in two steps: first the design by the chosen
                    // master's MasterNumber, then its CustomLayouts by the chosen layout's
                    // SlideLayoutNumber.
                    CustomLayout newLayout =
                        pres.Designs[f.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[
                            f.SlideLayout.SlideLayoutNumber];
                    foreach (int slideIndex in f.SlideIndexes)
                    {
                        pres.Slides[slideIndex].CustomLayout = newLayout;
                    }

                    RemoveUnusedDesignIfNotPreserved(pres, oldDesign);

                    pres.Save();
                }
            }
        }
    }

}
