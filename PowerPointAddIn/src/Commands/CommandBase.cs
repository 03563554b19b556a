/*
 * Base of the tree-list context commands. Each command supplies a caption and an Execute body, and
 * exposes flags that state what it needs from the presentation before it may run.
 */
using DevExpress.XtraTreeList.Nodes;
using System;

namespace PowerPointAddIn.Commands {
    internal abstract class CommandBase {
        public abstract string DefaultCaption { get; }
        public abstract void Execute(ICommandContext context);

        public Func<TreeListNode, bool> IsValidForNode { get; }

        public CommandBase(Func<TreeListNode, bool> isValidForNode) {
            // A null predicate becomes one that accepts every node, so IsValidForNode is never
            // null.
            this.IsValidForNode = isValidForNode ?? new Func<TreeListNode, bool>(node => true);
        }

        public virtual DevExpress.Utils.Svg.SvgImage Icon => null;

        public virtual string GetCaption(TreeListNode node) => this.DefaultCaption;
        public virtual bool IsAvailableInFreeMode { get;  } = false;
        public virtual bool NeedsCleanPresentation { get; } = false;
        public virtual bool NeedsShortPath { get; } = false;
        public virtual bool NeedsWriteablePresentation { get; } = false;
        public virtual Visibility Visibility { get; } = Visibility.IndexAndInspector;
        /// <summary>
        /// Defaults to false. Subclasses that offer a custom-UI entry override this together with
        /// ExecuteCustomUI, as ReplaceImageCommand does.
        /// </summary>
        public virtual bool GetCustomUICommandAvailable(ICommandContext context) {
            return false;
        }
        public virtual void ExecuteCustomUI(ICommandContext context) {
            // noop
        }

    }
}
