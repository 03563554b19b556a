/*
 * Exports the single image that belongs to the invoked tree node. The export itself is done by
 * ExportSingleMediaObject from the base class.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class ExportImageCommand :
        ExportMediaBaseCommand
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionExportImage; }
        }

        public override bool NeedsCleanPresentation
        {
            get { return true; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextPictureLibrary"]; }
        }

        public ExportImageCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            NodeTag tag = context.InvokedNode.Tag as NodeTag;
            // Nothing happens unless the node's tag is a NodeTag and IsMedia hands back an Image.
            // For any other node, the command does nothing.
            if (null != tag && tag.IsMedia(out Image image))
            {
                ExportSingleMediaObject(context, image);
            }
        }
    }

}
