// Stand-in for the DevExpress tree list node collection: the children of a node, or the roots of a tree.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        internal TreeList TreeList { get; }
        internal TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;

        /// <summary>An array gives the values of the columns in order; any other object is the value of the first column.</summary>
        public TreeListNode Add(object nodeData)
        {
            var node = new TreeListNode(TreeList, ParentNode);
            if (nodeData is object[] array)
            {
                for (int i = 0; i < array.Length; i++) node.SetValueAt(i, array[i]);
            }
            else
            {
                node.SetValueAt(0, nodeData);
            }
            list.Add(node);
            TreeList.OnNodeAdded(node);
            return node;
        }

        internal int IndexOf(TreeListNode node) => list.IndexOf(node);

        internal void Remove(TreeListNode node)
        {
            if (list.Remove(node)) TreeList.OnNodesRemoved(this, new[] { node });
        }

        public void Clear()
        {
            if (list.Count == 0) return;
            var removed = list.ToArray();
            list.Clear();
            TreeList.OnNodesRemoved(this, removed);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
