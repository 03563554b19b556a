/*
 * Removes font styles for the single style on the clicked node, or for all styles, by saving the
 * presentation, rewriting the saved file and reopening it. The caption is built for each node,
 * naming either the chosen style or the all-styles category.
 */
using System;
using System.Linq;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Remove font styles from the Presentation
    /// </summary>
    internal class RemoveFontStylesCommand : CommandBase
    {
        public override string DefaultCaption => string.Empty;  // see GetCaption
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextClearFormatting"];

        public RemoveFontStylesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        /// <summary>
        /// Fills the resource template with the style's display name when the node carries a
        /// FontStyle media object, and otherwise with the all-styles text.
        /// </summary>
        public override string GetCaption(TreeListNode node)
        {
            var msg = Properties.Resources.FontStyleCategoryAll;
            if (node.Tag is NodeTag nodeTag && nodeTag.IsMedia<FontStyle>(out var fontStyle))
            {
                msg = fontStyle.GetDisplayName();
            }
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.CommandTemplateRemoveFontStyles, msg);
        }
        public override void Execute(ICommandContext context)
        {
            var fontStyles = default(FontStyles);
            // A FontStyle on the node limits removal to that style's own flags.
            if (context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.IsMedia<FontStyle>(out var fontStyle))
            {
                fontStyles = fontStyle.FontStyles;
            }
            else
            {
                // With no style on the node, all FontStyles enum values are ORed into one flags
                // value, starting from default 0. For example, values 1, 2 and 4 would combine to
                // 7.
                fontStyles = Enum.GetValues(typeof(FontStyles)).OfType<FontStyles>().Aggregate(fontStyles, (current, value) => current | value);
            }
            // Nothing is changed unless the user confirms the reopen.
            if (context.ConfirmReopen())
            {
                // The lambda receives the local path of the saved file, and
                // PresentationFile.RemoveFontStyles edits that file rather than the interop object
                // model.
                context.SaveDoActionAndReopen((localPath) => PresentationFile.RemoveFontStyles(localPath, new FileOpener(), fontStyles));
            }
        }
    }
}
