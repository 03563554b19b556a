/*
 * Lets the user pick a new source file for a linked media object, points every reference of it at
 * that file, and saves the presentation. The command acts only when the invoked node's tag is a
 * NodeTag describing a LinkedMediaObject. Any other node, or a cancelled dialog, leaves the
 * presentation untouched.
 */
using DevExpress.XtraTreeList.Nodes;
using Microsoft.WindowsAPICodePack.Dialogs;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using System;

namespace PowerPointAddIn.Commands {
    internal class ChangeLinkedObjectSourceCommand : CommandBase {
        public override string DefaultCaption => Properties.Resources.CommandCaptionChangeSource;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextBullseyeTargetEdit"];

        public ChangeLinkedObjectSourceCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            if (node.Tag is NodeTag nodeTag) {
                if (nodeTag.IsMedia(out LinkedMediaObject linkedMedia)) {
                    // The dialog is shown against the add-in window's handle. No filters are set,
                    // so any single existing file can be chosen.
                    using (var dialog = new CommonOpenFileDialog()) {
                        dialog.Multiselect = false;
                        dialog.EnsureFileExists = true;
                        dialog.Filters.Clear();
                        dialog.Title = Properties.Resources.DialogTitleChangeSource;
                        var dialogResult = dialog.ShowDialog(context.Window.Handle);
                        if (CommonFileDialogResult.Ok == dialogResult) {
                            // Only ShapeLike adapters take the new source; other references keep
                            // the old one.
                            foreach (var mediaRef in linkedMedia.References) {
                                var adapter = Adapter.GetAdapter(context.Presentation, mediaRef);
                                if (adapter is ShapeLike shapeLike) {
                                    shapeLike.ChangeSource(dialog.FileName);
                                }
                            }
                            context.Presentation.Save();
                        }
                    }
                }
            }
        }
    }
}
