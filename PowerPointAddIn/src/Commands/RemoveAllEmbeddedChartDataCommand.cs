/*
 * Strips the data from every embedded chart in the presentation. It collects the Id of each entry
 * in PresentationFile.EmbeddedCharts, asks the user to confirm reopening, then lets
 * SaveDoActionAndReopen pass a local file path to a callback. That callback removes the listed
 * chart data from the file on disk through PresentationFile.RemoveEmbeddedChartData.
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
    class RemoveAllEmbeddedChartDataCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionRemoveAllEmbeddedChartData;

        public override bool NeedsCleanPresentation => true;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextDeleteTable"];

        public RemoveAllEmbeddedChartDataCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // The ids are gathered before the save and reopen, so the callback works from a plain
            // list of strings.
            var chartDataIds = new List<string>();
            foreach (var chartData in context.PresentationFile.EmbeddedCharts)
            {
                chartDataIds.Add(chartData.Id);
            }

            // Declining returns before anything is saved or changed.
            if (!context.ConfirmReopen()) return;

            context.SaveDoActionAndReopen((localPath) =>
            {
                PresentationFile.RemoveEmbeddedChartData(localPath, new FileOpener(), chartDataIds);
            });
        }
    }
}
