/*
 * Clears four kinds of metadata on the live presentation in turn: comments, editable built-in
 * properties, custom properties and speaker notes. It reuses the static helpers of the
 * single-purpose commands and DocumentProperties.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Deletes what the metadata group lists: comments, document properties, custom properties
    /// and speaker notes; then saves the presentation once.
    /// </summary>
    internal class DeleteAllMetadataCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionDeleteAllMetadata;

        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextCancel"];

        public DeleteAllMetadataCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var pres = context.Presentation;
            DeleteCommentsCommand.DeleteAll(pres);
            DocumentProperties.RemoveAllEditableBuiltInProperties(pres);
            DocumentProperties.RemoveAllCustomProperties(pres);
            DeleteSpeakerNotesCommand.DeleteAll(pres);
            // Save is called once, after all four steps, so the file on disk reflects the whole
            // deletion together.
            pres.Save();
        }
    }
}
