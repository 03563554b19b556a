// Stand-in for DevExpress.XtraTreeList.ViewInfo: the on-screen rows of a tree list and their bounds.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class RowInfo
    {
        internal RowInfo(TreeListNode node, Rectangle bounds)
        {
            Node = node;
            Bounds = bounds;
        }

        internal TreeListNode Node { get; }
        public Rectangle Bounds { get; }
        public Rectangle TotalBounds => Bounds;
    }

    public class TreeListViewInfo
    {
        readonly TreeList treeList;

        internal TreeListViewInfo(TreeList treeList) { this.treeList = treeList; }

        public TreeListRowsInfo RowsInfo => new TreeListRowsInfo(treeList);
        public TreeListViewRects ViewRects => new TreeListViewRects(treeList.RowsArea);
    }

    public class TreeListViewRects
    {
        internal TreeListViewRects(Rectangle rows) { TotalRows = rows; }

        public Rectangle TotalRows { get; }
    }

    /// <summary>The rows now on screen, top first.</summary>
    public class TreeListRowsInfo
    {
        readonly TreeList treeList;

        internal TreeListRowsInfo(TreeList treeList)
        {
            this.treeList = treeList;
            Rows = new RowInfoList(treeList);
        }

        public RowInfoList Rows { get; }

        /// <summary>The row of the node, or null when the node is not on screen.</summary>
        public RowInfo this[TreeListNode node]
        {
            get
            {
                int index = treeList.GetVisibleIndexByNode(node) - treeList.TopVisibleNodeIndex;
                return index >= 0 && index < Rows.Count ? Rows[index] : null;
            }
        }
    }

    public class RowInfoList
    {
        readonly TreeList treeList;

        internal RowInfoList(TreeList treeList) { this.treeList = treeList; }

        internal int Count => treeList.ShownRowCount;

        /// <summary>A slot past the last row gives the empty row that would stand there.</summary>
        public RowInfo this[int index] => new RowInfo(treeList.GetNodeByVisibleIndex(treeList.TopVisibleNodeIndex + index), treeList.GetRowBounds(index));
    }

    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object normalText)
        {
            Node = node;
            Column = column;
        }

        TreeListNode Node { get; }
        TreeListColumn Column { get; }

        public override bool Equals(object obj) => obj is TreeListCellToolTipInfo other && other.Node == Node && other.Column == Column;
        public override int GetHashCode() => (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
    }
}
