/*
 * Embeds the full character sets of the presentation's fonts by saving it over its own path with
 * TrueType embedding switched on. If the file currently holds subsetted fonts, it is first saved,
 * changed on disk at its local path and reopened. Only then is it saved again with embedding.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using System;

namespace PowerPointAddIn.Commands
{
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;

    internal class EmbedFontsFullCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionEmbedFontsFull;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextEmbedFonts"];

        public EmbedFontsFullCommand(Func<TreeListNode, bool> fn) : base(fn)
        {            
        }

        public override void Execute(ICommandContext context)
        {
            // Without subsetting, one in-place save with embedding is enough, so no reopen or
            // confirmation is needed.
            if (!context.PresentationFile.FontsSubsetted)
            {
                var pres = (PowerPoint._Presentation)context.Presentation;
                pres.SaveAs(pres.FullName, PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTrue); ;
                return;
            }

            if (context.ConfirmReopen())
            {
                var pres = (PowerPoint._Presentation)context.SaveDoActionAndReopen(localPath =>
                {
                    PresentationFile.ConfigureFontSubsetting(localPath, new Valmeria.SharedAddIn.FileOpener(), false);
                });

                // SaveDoActionAndReopen returns the reopened presentation, which is then saved
                // over its own path with embedding on.
                pres.SaveAs(pres.FullName, PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTrue);
            }
        }
    }
}
