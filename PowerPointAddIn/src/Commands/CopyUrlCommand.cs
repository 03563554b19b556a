using System;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Copies the URL of a linked object whose source is on the web.
    /// </summary>
    internal class CopyUrlCommand : CopyPathOrUrlCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionCopyUrl;

        public CopyUrlCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
    }
}
