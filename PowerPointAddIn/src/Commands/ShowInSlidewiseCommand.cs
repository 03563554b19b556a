/*
 * Command listed in the inspector view and available in free mode. It passes the context's invoked
 * node to ShowMainTreeNode, which shows that node in the main tree.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// "Show in Slidewise" - command
  /// </summary>
  internal class ShowInSlidewiseCommand : CommandBase
  {
    public override string DefaultCaption =>
      Properties.Resources.CommandCaptionShowInSlidewise;

    public override DevExpress.Utils.Svg.SvgImage Icon =>
      SvgImages.Collection["ArrowUp"];

    public override bool IsAvailableInFreeMode => true;

    public override Visibility Visibility => Visibility.Inspector;


    #region Constructors
    public ShowInSlidewiseCommand(Func<TreeListNode,bool> fn) : base(fn)
    {}
    #endregion


    #region Execution
    public override void Execute(ICommandContext context)
    {
      context.ShowMainTreeNode(context.InvokedNode);
    }
    #endregion
  }
}
