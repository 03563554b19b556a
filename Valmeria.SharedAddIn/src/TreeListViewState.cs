using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections.Generic;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Used to save and restore the expansion and selection state of a tree list. The state is using string ID values returned by a delegate. You
    /// can also use the object itself, but might have memory problems (ello been doing something wrong?) using that method. I don't know why different
    /// instances of the same instance block cause problems, but forcing comparison by string works better.
    /// </summary>
    public class TreeListViewState
    {
        /// <summary>
        /// This identifies nodes by their Id, which SaveState and LoadState read on every node.
        /// </summary>
        public TreeListViewState()
            : this(node => node.Id.ToString())
        {
        }

        /// <summary>
        /// Ids must stay the same across reloads. Nodes that share an id share state, e.g. both
        /// become expanded if either was.
        /// </summary>
        public TreeListViewState(Func<TreeListNode, string> nodeIdFn)
        {
            this.nodeIdFn = nodeIdFn;

            expanded = new HashSet<string>();
            selected = new HashSet<string>();
        }

        /// <summary>
        /// Clear the state
        /// </summary>
        public void Clear()
        {
            expanded.Clear();
            selected.Clear();
            focusedNodeId = null;
            topNodeId = null;
        }

        private HashSet<string> GetExpanded(TreeList treeList)
        {
            // Every node is visited, including children of collapsed nodes, so nested expansion is
            // kept.
            OperationSaveExpanded operation = new OperationSaveExpanded(nodeIdFn);
            treeList.NodesIterator.DoOperation(operation);
            return operation.Nodes;
        }

        private HashSet<string> GetSelected(TreeList treeList)
        {
            var selected = new HashSet<string>();

            // Selection is stored by id, so it survives nodes being recreated.
            foreach (TreeListNode node in treeList.Selection)
            {
                selected.Add(nodeIdFn(node));
            }

            return selected;
        }

        /// <summary>
        /// Resets node expansion and selection to the state when the state was saved
        /// </summary>
        public void LoadState(TreeList treeList)
        {
            // Updates are batched until EndUpdate, and the finally block keeps the pair matched if
            // loading throws.
            treeList.BeginUpdate();

            OperationLoadState operation = null;

            try {
                // Collapsing first means nodes not in the saved set end up collapsed, because
                // loading only expands.
                treeList.CollapseAll();

                operation = new OperationLoadState(nodeIdFn,
                                                   expanded,
                                                   selected,
                                                   focusedNodeId,
                                                   topNodeId);
                treeList.NodesIterator.DoOperation(operation);
            }
            finally {
                // Focus and top row are applied even when loading fails. If no node matched, focus
                // is cleared.
                treeList.FocusedNode = operation?.FocusedNode;
                // This runs after expansion so that visible indexes reflect the restored tree.
                treeList.TopVisibleNodeIndex = treeList.GetVisibleIndexByNode(operation?.TopNode);
                treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Saves the current state
        /// </summary>
        public void SaveState(TreeList treeList)
        {
            // Resetting focus first means a tree with no focused node restores none.
            Clear();

            expanded = GetExpanded(treeList);
            selected = GetSelected(treeList);

            if (treeList.FocusedNode != null)
            {
                focusedNodeId = nodeIdFn(treeList.FocusedNode);
            }

            // The top row is recorded by id, not by index, so it still lines up after nodes above
            // it expand or collapse.
            TreeListNode top = treeList.GetNodeByVisibleIndex(treeList.TopVisibleNodeIndex);
            if (top != null)
            {
                topNodeId = nodeIdFn(top);
            }
        }

        /// <summary>
        /// Saves the expansion flag of each node in the tree list
        /// </summary>
        private class OperationSaveExpanded : TreeListOperation
        {
            internal OperationSaveExpanded(Func<TreeListNode, string> nodeIdFn)
            {
                this.nodeIdFn = nodeIdFn;

                Nodes = new HashSet<string>();
            }

            public override void Execute(TreeListNode node)
            {
                // Leaf nodes are skipped even when their Expanded flag is set.
                if (node.HasChildren && node.Expanded)
                {
                    Nodes.Add(nodeIdFn(node));
                }
            }

            public HashSet<string> Nodes { get; private set; }

            private Func<TreeListNode, string> nodeIdFn;
        }

        /// <summary>
        /// Reloads the expansion and selection of each node, based on a saved state
        /// </summary>
        private class OperationLoadState : TreeListOperation
        {
            internal OperationLoadState(Func<TreeListNode, string> nodeIdFn,
                                        HashSet<string> expandedNodes,
                                        HashSet<string> selectedNodes,
                                        string focusedNodeId,
                                        string topNodeId)
            {
                this.nodeIdFn = nodeIdFn;
                this.expandedNodes = expandedNodes;
                this.selectedNodes = selectedNodes;
                this.focusedNodeId = focusedNodeId;
                this.topNodeId = topNodeId;
            }

            public override void Execute(TreeListNode node)
            {
                var nodeId = nodeIdFn(node);

                var treeList = node.TreeList;

                if (expandedNodes.Contains(nodeId))
                {
                    node.Expand();
                }

                if (selectedNodes.Contains(nodeId))
                {
                    treeList.Selection.Add(node);
                }

                if (focusedNodeId == nodeId)
                {
                    FocusedNode = node;
                }

                if (topNodeId == nodeId)
                {
                    TopNode = node;
                }
            }

            internal TreeListNode FocusedNode { get; private set; }
            internal TreeListNode TopNode { get; private set; }

            private Func<TreeListNode, string> nodeIdFn;
            private HashSet<string> expandedNodes;
            private HashSet<string> selectedNodes;
            private string focusedNodeId;
            private string topNodeId;
        }

        private HashSet<string> expanded;
        private HashSet<string> selected;
        private string focusedNodeId;
        private string topNodeId;
        private Func<TreeListNode, string> nodeIdFn;
    }
}
