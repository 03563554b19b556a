/*
 * Embeds a subset of the presentation's fonts. When the file is not yet subsetted, it is saved,
 * font subsetting is switched on in the file on disk, and the file is reopened. Otherwise the open
 * presentation is saved over itself with TrueType fonts embedded.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;

namespace PowerPointAddIn.Commands {
    internal class EmbedFontsSubsetCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionEmbedFontsSubset;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextEmbedFontsSubset"];

        public EmbedFontsSubsetCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
                if (!context.PresentationFile.FontsSubsetted) {
                    // Nothing happens if the user declines the reopen.
                    if (context.ConfirmReopen()) {
                        var newPres = context.SaveDoActionAndReopen(localPath => {
                            PresentationFile.ConfigureFontSubsetting(
                                localPath,
                                new FileOpener(),
                                true
                            );
                        },
                        null,
                        true);
                        // The reopened presentation is flagged as modified so the Save that
                        // follows treats it as changed.
                        newPres.Saved = MsoTriState.msoFalse;
                        newPres.Save();
                    }
                } else {
                    var pres = (_Presentation)context.Presentation;
                    // The third SaveAs argument asks PowerPoint to embed TrueType fonts. The same
                    // path and the default format keep the file in place.
                    pres.SaveAs(
                        pres.FullName,
                        PpSaveAsFileType.ppSaveAsDefault,
                        MsoTriState.msoTrue
                    );
                }
        }
    }
}
