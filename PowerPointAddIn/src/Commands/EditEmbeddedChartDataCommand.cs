/*
 * Opens the data sheet of an embedded chart. It first shows the invoked node in PowerPoint, then
 * runs PowerPoint's built-in ChartShowData command through CommandBars.ExecuteMso.
 */
using DevExpress.Utils.Svg;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Commands;
using PowerPointAddIn.Properties;
using System;

namespace PowerPointAddIn.Commands
{
    class EditEmbeddedChartDataCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionEditEmbeddedChartData;

        public override bool NeedsCleanPresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextEditExcel"];

        public EditEmbeddedChartDataCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            Application application = context.Presentation.Application;
            // Must come before ExecuteMso, because the built-in command acts on what PowerPoint
            // currently has in view rather than on the node itself.
            context.ShowInPowerPoint(context.InvokedNode, null);
            application.CommandBars.ExecuteMso("ChartShowData");
        }
    }
}
