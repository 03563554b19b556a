using System;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Copies a master, or a group of masters, from the masters tree as text: each master with
    /// its layouts and the slides that use them.
    /// </summary>
    internal class CopySlideMastersCommand : CopyNodeToClipboardCommand
    {
        public CopySlideMastersCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
    }
}
