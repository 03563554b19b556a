// Stand-in for the DevExpress tree list's event arguments, delegates, enums, hit info, selection, options and appearances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Only these hit kinds exist in this stub, whereas the DevExpress HitInfoType also lists kinds
    /// such as ColumnEdge and RowIndicator, and the numbers behind these names need not match it.
    /// </summary>
    public enum HitInfoType { None, Empty, Column, Row, Button, NodeCheckBox, Cell }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
    public enum TreeListViewStyle { Default, TreeList, TreeView }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = type;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public bool InRowCheckBox => HitInfoType == HitInfoType.NodeCheckBox;
    }

    /// <summary>The selected nodes, in the order they were selected.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly TreeList treeList;
        readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }

        internal bool Contains(TreeListNode node) => list.Contains(node);

        public void Add(TreeListNode node)
        {
            if (node == null || node.TreeList != treeList || list.Contains(node)) return;
            if (!treeList.OptionsSelection.MultiSelect) list.Clear();
            list.Add(node);
            treeList.OnSelectionChanged();
        }

        internal void Remove(TreeListNode node)
        {
            if (list.Remove(node)) treeList.OnSelectionChanged();
        }

        internal void Clear()
        {
            if (list.Count == 0) return;
            list.Clear();
            treeList.OnSelectionChanged();
        }

        internal void Set(IList<TreeListNode> nodes)
        {
            if (list.SequenceEqual(nodes)) return;
            list.Clear();
            list.AddRange(nodes);
            treeList.OnSelectionChanged();
        }

        internal void RemoveAll(Predicate<TreeListNode> match)
        {
            if (list.RemoveAll(match) > 0) treeList.OnSelectionChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class BeforeCollapseEventArgs : EventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool CanCollapse { get; set; } = true;
    }

    /// <summary>
    /// Carries no data and cannot cancel in this stub, unlike DevExpress, whose
    /// BeforeFocusNodeEventArgs gives the node, the old node and a CanFocus switch.
    /// </summary>
    public class BeforeFocusNodeEventArgs : EventArgs { }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, TreeListHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { HitInfo = hitInfo; }
        public TreeListHitInfo HitInfo { get; }
        public TreeListNode Node => HitInfo.Node;
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListNode node, TreeListColumn column, string displayText)
        {
            Node = node;
            Column = column;
            DisplayText = displayText;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string DisplayText { get; set; }
    }

    public class CustomRowFilterEventArgs : EventArgs
    {
        public CustomRowFilterEventArgs(TreeListNode node, bool fit)
        {
            Node = node;
            IsFitDefaultFilter = fit;
            Visible = fit;
        }

        public TreeListNode Node { get; }
        public bool IsFitDefaultFilter { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item)
        {
            Node = node;
            Column = column;
            RepositoryItem = item;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance)
        {
            Node = node;
            Appearance = appearance;
        }

        public TreeListNode Node { get; }
        public AppearanceObject Appearance { get; }
    }

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public CustomDrawColumnHeaderEventArgs(Graphics graphics, Rectangle bounds, TreeListColumn column)
        {
            Graphics = graphics;
            Bounds = bounds;
            Column = column;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public TreeListColumn Column { get; }
        public bool Handled { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, Point point)
        {
            Menu = menu;
            Point = point;
        }

        public TreeListMenu Menu { get; }
        public Point Point { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
    }

    public class TreeListOptionsView
    {
        public bool ShowRoot { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
    }

    public class TreeListOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableNodeMenu { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>The filter applied to the rows; no filter criteria are ever set here, so every column has none.</summary>
    public class TreeListFilter
    {
        public DevExpress.Data.Filtering.CriteriaOperator GetColumnCriteria(TreeListColumn column) => null;
    }
}
