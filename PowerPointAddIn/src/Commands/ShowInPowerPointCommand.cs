using System;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// "Show in PowerPoint" - command
  /// </summary>
  internal class ShowInPowerPointCommand : CommandBase
  {
    public override string DefaultCaption =>
      Properties.Resources.CommandCaptionShowInPowerPoint;

    public override DevExpress.Utils.Svg.SvgImage Icon =>
      SvgImages.Collection["ArrowLeft"];

    public override bool IsAvailableInFreeMode => true;
  
    public override Visibility Visibility => Visibility.Index;


    #region Constructors
    public ShowInPowerPointCommand(Func<TreeListNode, bool> fn) : base(fn)
    {}
    #endregion


    #region Execution
    public override void Execute(ICommandContext context)
    {
      var node = context.InvokedNode;
      // Is node the index node?
      if (node.Tag is string str && "!sections"==str || node.Tag is SectionNodeTag)
      {
        // Showing the index or a section header is equivalent to showing the
        // presentation in PowerPoint.
        context.ShowInPowerPoint(node, null);
      }
      else if (node.Tag is NodeTag nodeTag)
      {
        if (!nodeTag.IsRef())
        {
          // Showing a node that is not a reference
          // is identical to showing one level below.
          node.Expand();
          // This assumes a non-reference node has at least one child. FirstNode is used without a
          // null check, so a node with no children would fail here.
          node = node.FirstNode;
          node.TreeList.FocusedNode = node;
        }
        context.ShowInPowerPoint(node, null);
      }
    }
    #endregion
  }
}
