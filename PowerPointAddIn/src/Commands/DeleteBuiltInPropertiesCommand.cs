/*
 * Clears the editable built-in document properties of the live presentation through
 * DocumentProperties, then saves so the file on disk matches.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Clears the editable built-in document properties and then saves the presentation.
    /// </summary>
    internal class DeleteBuiltInPropertiesCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionDeleteDocumentProperties;

        /// <summary>
        /// Both requirement flags are set, as for the other commands here that change the
        /// presentation and save it.
        /// </summary>
        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextCancel"];

        public DeleteBuiltInPropertiesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            DocumentProperties.RemoveAllEditableBuiltInProperties(context.Presentation);
            // The save writes the cleared properties to the file, which NeedsWriteablePresentation
            // above requires to be writeable.
            context.Presentation.Save();
        }
    }
}
