using System;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Copies the path of the presentation or of a linked file.
    /// </summary>
    internal class CopyPathCommand : CopyPathOrUrlCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionCopyPath;

        public CopyPathCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
    }
}
