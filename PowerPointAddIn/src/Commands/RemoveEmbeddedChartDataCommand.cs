/*
 * Strips the data from the single embedded chart behind the invoked node. When the node's tag
 * holds EmbeddedChartData, the user confirms reopening, and SaveDoActionAndReopen passes a local
 * file path to a callback. That callback removes the chart's data from the file on disk through
 * PresentationFile.RemoveEmbeddedChartData. Other nodes do nothing.
 */
using DevExpress.Utils.Svg;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Commands;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;

namespace PowerPointAddIn.Commands
{
    class RemoveEmbeddedChartDataCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionRemoveEmbeddedChartData;

        public override bool NeedsCleanPresentation => true;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextDeleteTable"];

        public RemoveEmbeddedChartDataCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var nodeTag = context.InvokedNode.Tag as NodeTag;

            if (nodeTag.IsMedia<EmbeddedChartData>(out EmbeddedChartData chartData))
            {
                if (!context.ConfirmReopen()) return;
                context.SaveDoActionAndReopen((localPath) =>
                {
                    // A one-element list reuses the bulk removal call that
                    // RemoveAllEmbeddedChartDataCommand makes with every chart's id.
                    PresentationFile.RemoveEmbeddedChartData(localPath, new FileOpener(), new List<string>() { chartData.Id });
                });
            }
        }
    }
}
