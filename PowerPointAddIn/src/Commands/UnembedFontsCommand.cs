/*
 * Removes embedded fonts by saving the open presentation over its own path in the default format
 * with TrueType embedding switched off, with no dialog or reopen.
 */
using DevExpress.XtraTreeList.Nodes;
using System;

namespace PowerPointAddIn.Commands
{
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;

    internal class UnembedFontsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionUnembedFonts;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextUnembedFonts"];

        public UnembedFontsCommand(Func<TreeListNode, bool> fn) : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var pres = (PowerPoint._Presentation)context.Presentation;
            // The third SaveAs argument is the embed-fonts flag, and msoFalse turns embedding off.
            pres.SaveAs(pres.FullName, PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoFalse);
        }
    }
}
