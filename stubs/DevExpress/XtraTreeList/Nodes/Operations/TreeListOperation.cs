// Stand-in for the DevExpress tree list operations: an action run on every node by the nodes iterator.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }

    /// <summary>Visits every node depth-first, parents before children, including the children of collapsed nodes.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public IEnumerable<TreeListNode> All => Walk(treeList.Nodes);

        public void DoOperation(TreeListOperation operation) => Do(operation.Execute);
        public void DoOperation(Action<TreeListNode> action) => Do(action);

        public void Do(Action<TreeListNode> action)
        {
            foreach (var node in new List<TreeListNode>(All)) action(node);
        }

        internal static IEnumerable<TreeListNode> Walk(TreeListNodes nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                yield return node;
                foreach (var child in Walk(node.Nodes)) yield return child;
            }
        }
    }
}
