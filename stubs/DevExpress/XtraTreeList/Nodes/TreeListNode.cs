// Stand-in for the DevExpress tree list node: column values, tag, check state, expansion and selection of one row.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly List<object> values = new List<object>();
        bool expanded, visible = true;
        CheckState checkState;

        internal TreeListNode(TreeList treeList, TreeListNode parent)
        {
            TreeList = treeList;
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
            Id = treeList.nodesCreated++;
        }

        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        public TreeListNode FirstNode => Nodes.FirstNode;
        public bool HasChildren => Nodes.Count > 0;
        internal int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public TreeListNode RootNode
        {
            get
            {
                var node = this;
                while (node.ParentNode != null) node = node.ParentNode;
                return node;
            }
        }

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                if (!value && !TreeList.RaiseBeforeCollapse(this)) return;
                expanded = value;
                TreeList.OnExpandedChanged(this);
            }
        }

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;

        public void ExpandAll()
        {
            TreeList.BeginUpdate();
            try
            {
                Expand();
                foreach (TreeListNode child in Nodes) child.ExpandAll();
            }
            finally { TreeList.EndUpdate(); }
        }

        public bool Visible
        {
            get => visible;
            set { if (visible != value) { visible = value; TreeList.OnStructureChanged(); } }
        }

        public CheckState CheckState
        {
            get => checkState;
            set { checkState = value; TreeList.InvalidateNode(this); }
        }

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public bool Selected
        {
            get => TreeList.Selection.Contains(this);
            set { if (value) TreeList.SelectNode(this); else TreeList.Selection.Remove(this); }
        }

        public bool IsSelected => Selected;

        public object GetValue(TreeListColumn column)
        {
            int index = TreeList.Columns.IndexOf(column);
            return index >= 0 && index < values.Count ? values[index] : null;
        }

        public void SetValue(TreeListColumn column, object value)
        {
            int index = TreeList.Columns.IndexOf(column);
            if (index < 0) return;
            SetValueAt(index, value);
            TreeList.InvalidateNode(this);
        }

        internal void SetValueAt(int index, object value)
        {
            while (values.Count <= index) values.Add(null);
            values[index] = value;
        }
    }
}
