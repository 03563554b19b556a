/*
 * Helpers for DevExpress tree list nodes: collapse a subtree, search it lazily, and find a node's
 * on-screen rectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace PowerPointAddIn
{
  static class TreeListNodeExtensionMethods
  {
    /// <summary>
    /// Collapses children before their parent, from the bottom up; a node with no children is left
    /// untouched.
    /// </summary>
    public static void CollapseAll(this TreeListNode node)
    {
      if (node.HasChildren)
      {
        foreach (TreeListNode child in node.Nodes)
        {
          child.CollapseAll();
        }
        node.Collapse();
      }
    }

    /// <summary>
    /// A lazy, depth-first, pre-order search. The node itself is tested first, then each child
    /// subtree in order.
    /// </summary>
    public static IEnumerable<TreeListNode> FindNodes(this TreeListNode node, Predicate<TreeListNode> pred)
    {
      if (pred(node))
      {
        yield return node;
      }
      foreach (TreeListNode child in node.Nodes)
      {
        foreach (TreeListNode match in FindNodes(child, pred))
        {
          yield return match;
        }
      }
    }

    public static Rectangle GetScreenRect(this TreeListNode node)
    {
      RowInfo rowInfo = node.TreeList.ViewInfo.RowsInfo[node];
      // Returns Rectangle.Empty when the view has no row info for the node.
      if (rowInfo == null)
      {
        return Rectangle.Empty;
      }
      return node.TreeList.RectangleToScreen(rowInfo.TotalBounds);
    }
  }
}
