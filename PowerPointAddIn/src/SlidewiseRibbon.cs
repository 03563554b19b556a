/*
 * Stores the view state of a DevExpress TreeList and puts it back: expanded nodes, the
 * multi-selection, the focused node and the top visible node, each kept as a string key made from
 * a node. SaveState replaces any earlier snapshot by walking every node to gather the expanded
 * ones, reading the selection, and keying the focused and top nodes. LoadState collapses the whole
 * tree inside one BeginUpdate/EndUpdate pair, then walks the nodes again, matching keys to expand,
 * select, and find the focus and top nodes. Keys must come out the same for the same logical node
 * after a reload, or nothing is restored. A small event-args type also carries a Slidewise status
 * with optional error text.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Valmeria.SlidewiseCore;
#nullable enable
namespace PowerPointAddIn
{
    class StatusChangedEventArgs : EventArgs
    {

        public StatusChangedEventArgs(
            SlidewiseStatus status,
            string? errorString = null)
        {
            Status = status;
            ErrorString = errorString;
        }

        public SlidewiseStatus Status { get; }
        public string? ErrorString { get; }
    }

    class TreeListViewState
    {
        /// <summary>
        /// Snapshot keys; focused and topNode stay null when the tree had no focused node or no
        /// node at the top visible index.
        /// </summary>
        HashSet<string> expanded;
        HashSet<string> selected;
        string focused;
        string topNode;
        Func<TreeListNode, string> nodeIdFn;

        /// <summary>
        /// This constructor identifies nodes by their Id, which SaveState and LoadState read on
        /// every node.
        /// </summary>
        public TreeListViewState() : this(node => node.Id.ToString()) { }

        /// <summary>
        /// If two nodes share a key, LoadState applies the saved state to both, and the focus or
        /// top node goes to the last one visited.
        /// </summary>
        public TreeListViewState(Func<TreeListNode, string> nodeIdFn)
        {
            this.nodeIdFn = nodeIdFn;
            expanded = new HashSet<string>();
            selected = new HashSet<string>();
        }

        public void Clear()
        {
            expanded.Clear();
            selected.Clear();
            focused = null;
            topNode = null;
        }

        private class OperationSaveExpanded : TreeListOperation
        {
            private Func<TreeListNode, string> nodeIdFn;

            internal OperationSaveExpanded(Func<TreeListNode, string> nodeIdFn)
            {
                this.nodeIdFn = nodeIdFn;
                Nodes = new HashSet<string>();
            }

            public override void Execute(TreeListNode node)
            {
                // Leaf nodes are skipped even when their Expanded flag is set, so only nodes that
                // can actually open are recorded.
                if (node.HasChildren && node.Expanded)
                    Nodes.Add(nodeIdFn(node));
            }

            public HashSet<string> Nodes { get; private set; }
        }

        HashSet<string> GetExpanded(TreeList treeList)
        {
            var o = new OperationSaveExpanded(nodeIdFn);
            treeList.NodesIterator.DoOperation(o);
            return o.Nodes;
        }

        HashSet<string> GetSelected(TreeList treeList)
        {
            HashSet<string> selected = new HashSet<string>();
            // The cast requires the tree's Selection to be a TreeListMultiSelection; any other
            // selection type throws here.
            var currentSelection = (TreeListMultiSelection)treeList.Selection;
            foreach (TreeListNode node in currentSelection)
            {
                selected.Add(nodeIdFn(node));
            }

            return selected;
        }

        private class OperationLoadState : TreeListOperation
        {
            private Func<TreeListNode, string> nodeIdFn;
            HashSet<string> expandedNodes;
            HashSet<string> selectedNodes;
            string focusedNodeId;
            string topNodeId;

            internal OperationLoadState(Func<TreeListNode, string> nodeIdFn, 
            HashSet<string> expandedNodes, HashSet<string> selectedNodes,
            string focusedNodeId, string topNodeId)
            {
                this.nodeIdFn = nodeIdFn;

                this.expandedNodes = expandedNodes;
                this.selectedNodes = selectedNodes;
                this.focusedNodeId = focusedNodeId;
                this.topNodeId = topNodeId;
            }

            internal TreeListNode FocusedNode { get; private set; }
            internal TreeListNode TopNode { get; private set; }

            public override void Execute(TreeListNode node)
            {
                var nodeId = nodeIdFn(node);
                var tl = node.TreeList;

                // Because CollapseAll ran first, only nodes saved as expanded end up open.
                if (expandedNodes.Contains(nodeId))
                    node.Expand();

                if (selectedNodes.Contains(nodeId))
                    ((TreeListMultiSelection)tl.Selection).Add(node);

                // Focus and top are only remembered during the walk and are assigned after it,
                // once every node has been visited.
                if (focusedNodeId == nodeId)
                    FocusedNode = node;

                if (topNodeId == nodeId)
                    TopNode = node;
            }
        }

        public void LoadState(TreeList treeList)
        {
            treeList.BeginUpdate();
            OperationLoadState o = null;
            try
            {
                // Collapsing first closes nodes the user opened after SaveState ran.
                treeList.CollapseAll();

                o = new OperationLoadState(nodeIdFn, expanded, selected, focused, topNode);
                treeList.NodesIterator.DoOperation(o);
            }
            finally
            {
                // This runs in finally so EndUpdate always balances BeginUpdate; if the walk never
                // started, o is null and focus is cleared.
                treeList.FocusedNode = o?.FocusedNode;
                treeList.TopVisibleNodeIndex = treeList.GetVisibleIndexByNode(o?.TopNode);
                treeList.EndUpdate();
            }
        }

        public void SaveState(TreeList treeList)
        {
            // Clear runs first so focus and top keys from an earlier save are not kept when the
            // tree now has none.
            Clear();

            expanded = GetExpanded(treeList);
            selected = GetSelected(treeList);

            if (treeList.FocusedNode != null)
                focused = nodeIdFn(treeList.FocusedNode);

            TreeListNode top = treeList.GetNodeByVisibleIndex(treeList.TopVisibleNodeIndex);
            if (top != null)
                topNode = nodeIdFn(top);
        }

    }
}
