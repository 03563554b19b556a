/*
 * Opens every web-sourced external link recorded in the analysed presentation file by handing each
 * link's source path to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Valmeria.SlidewiseCore;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Opens one or more <see cref="ExternalLink"/>s.
    /// </summary>
    internal class OpenExternalLinksCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionOpenExternalLinks;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextNavigateExternalInline"];

        public OpenExternalLinksCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // Only links flagged as web sources are passed on, and the others are skipped
            // silently. If there are no web links, nothing happens. The invoked node is not
            // consulted, so every web link in the file is opened, not just the clicked one.
            foreach (var link in context.PresentationFile.ExternalLinks.Where(link => link.SourceIsWeb))
            {
                // Each link gets its own Process.Start call, so one path that fails to start
                // throws and ends the loop.
                Process.Start(link.SourcePath);
            }
        }
    }
}
