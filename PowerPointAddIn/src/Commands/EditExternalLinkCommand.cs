using System;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Lets the user edit the address of a web link and sets it on every hyperlink that uses it.
    /// </summary>
    internal class EditExternalLinkCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionEditExternalLink;

        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextSingleColumnEdit"];

        public EditExternalLinkCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var node = context.InvokedNode;
            if (node.Tag is NodeTag nodeTag && nodeTag.IsMedia(out ExternalLink link))
            {
                // Without a label the form shows just the text box and a plain OK button.
                using (var form = new RenameForm(context.OwnerWindow, Resources.EditLinkFormTitle))
                {
                    form.ObjectName = link.SourcePath;
                    // Cancelling, or leaving the address as it was, changes and saves nothing.
                    if (DialogResult.OK == form.ShowDialog(context.Window) && form.ObjectName != link.SourcePath)
                    {
                        var pres = context.Presentation;
                        foreach (var hyperlink in GetHyperlinks(pres, context.PresentationFile, node, out _))
                        {
                            hyperlink.Address = form.ObjectName;
                        }
                        pres.Save();
                    }
                }
            }
        }
    }
}
