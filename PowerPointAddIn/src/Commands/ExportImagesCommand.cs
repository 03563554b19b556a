/*
 * Exports the pictures behind the shapes selected in PowerPoint. Availability and execution each
 * ask the context for the selection's media objects and keep only the Image items. Execute just
 * calls ExecuteCustomUI, so the tree and the ribbon behave alike, with the list passed to the base
 * class's ExportMultipleMediaObjects.
 */
using System;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Ribbon command: exports the images used by the shapes selected in PowerPoint.
    /// </summary>
    internal class ExportImagesCommand : ExportMediaBaseCommand
    {
        public override string DefaultCaption => RibbonStrings.ExportImagesButton_Label;

        public override bool NeedsCleanPresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextPictureLibrary"];

        /// <summary>
        /// fn may be omitted, and null is then passed to the base constructor.
        /// </summary>
        public ExportImagesCommand(Func<TreeListNode, bool> fn = null)
            : base(fn)
        {
        }

        public override bool GetCustomUICommandAvailable(ICommandContext context)
        {
            // Any stops at the first image found, so the check stays cheap for large selections.
            return context.GetMediaObjectsForSelection().OfType<Image>().Any();
        }

        public override void ExecuteCustomUI(ICommandContext context)
        {
            // The selection can have changed since the ribbon asked for availability.
            var images = context.GetMediaObjectsForSelection().OfType<Image>().ToList();
            // With no image left in the selection a message is shown instead of exporting an empty
            // list.
            if (images.Any())
                ExportMultipleMediaObjects(context, images);
            else
                context.OwnerWindow.ShowMessage(Resources.ExportImagesNothingToExportMessage);
        }

        public override void Execute(ICommandContext context)
        {
            ExecuteCustomUI(context);
        }
    }
}
