/*
 * Tree-node command that opens PowerPoint's own advanced file properties dialog rather than a form
 * of its own.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Open File Properties form.
    /// </summary>
    internal class OpenAdvancedPropertiesCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionOpenAdvancedProperties;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextQuestionnaire"];

        public OpenAdvancedPropertiesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // ExecuteMso runs a built-in Office control by its id string, so PowerPoint supplies
            // the dialog and how it behaves. Nothing is saved here.
            context.Presentation.Application.CommandBars.ExecuteMso("AdvancedFileProperties");
        }
    }
}
