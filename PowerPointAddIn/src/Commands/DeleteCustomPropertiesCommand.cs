/*
 * Removes every custom document property from the live presentation through DocumentProperties,
 * then saves so the file on disk matches.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Deletes every custom document property and then saves the presentation.
    /// </summary>
    internal class DeleteCustomPropertiesCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionDeleteCustomProperties;

        /// <summary>
        /// Both requirement flags are set, as for the other commands here that change the
        /// presentation and save it.
        /// </summary>
        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextCancel"];

        public DeleteCustomPropertiesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            DocumentProperties.RemoveAllCustomProperties(context.Presentation);
            // Saving writes the removal to the file, which NeedsWriteablePresentation above
            // requires to be writeable.
            context.Presentation.Save();
        }
    }
}
