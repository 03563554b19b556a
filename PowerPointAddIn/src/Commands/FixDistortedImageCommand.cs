using System;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Gives every shape that shows the image the image's own aspect ratio, keeping the shape's
    /// width and centre, and then saves the presentation.
    /// </summary>
    internal class FixDistortedImageCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionFixDistortedImage;

        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextChangePicture"];

        public FixDistortedImageCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            if (!(context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.IsMedia(out Image image)))
                return;
            var pres = context.Presentation;
            // Tiled fills have no single displayed size, as in the image audit.
            foreach (var shapeRef in image.References.OfType<ShapeRef>().Where(r => !r.IsTiledImage))
            {
                var ppShape = (pres.GetAdapter(shapeRef) as PPAdapters.Shape)?.PPShape;
                if (ppShape == null)
                    continue;
                // The whole picture, before cropping, is what the audit compares with the image.
                float pictureWidth, pictureHeight;
                try
                {
                    pictureWidth = ppShape.PictureFormat.Crop.PictureWidth;
                    pictureHeight = ppShape.PictureFormat.Crop.PictureHeight;
                }
                catch (ArgumentException)
                {
                    pictureWidth = ppShape.Width;
                    pictureHeight = ppShape.Height;
                }
                // Scaling the shape's height scales the picture's height by the same factor.
                var factor = (pictureWidth / pictureHeight) / ((double)image.Width / image.Height);
                var oldHeight = ppShape.Height;
                var newHeight = (float)(oldHeight * factor);
                var oldLockAspectRatio = ppShape.LockAspectRatio;
                ppShape.LockAspectRatio = MsoTriState.msoFalse;
                try
                {
                    ppShape.Height = newHeight;
                    ppShape.Top += (oldHeight - newHeight) / 2;
                }
                catch (ArgumentException)
                {
                    // This shape can't be resized.
                }
                ppShape.LockAspectRatio = oldLockAspectRatio;
            }
            pres.Save();
        }
    }
}
