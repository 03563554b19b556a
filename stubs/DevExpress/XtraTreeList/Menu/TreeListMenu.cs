// Stand-in for DevExpress.XtraTreeList.Menu: the context menus a tree list offers through PopupMenuShowing.
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }
    }

    public class TreeListNodeMenu : TreeListMenu
    {
        public TreeListNodeMenu(TreeList treeList, TreeListNode node) : base(treeList) { Node = node; }

        public TreeListNode Node { get; }
    }
}
