/*
 * Hides a tree list's focused-row highlight until a node first gets focus. The constructor clears
 * focus and paints focused and hidden-selection rows in the control's background colour. It then
 * subscribes a one-shot handler that restores the default appearance and unsubscribes itself
 * before that first focus change.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    internal class FocusHider
    {
        public FocusHider(TreeList treeList)
        {
            treeList.FocusedNode = null;
            HideFocus(treeList);

            treeList.BeforeFocusNode += TreeList_BeforeFocusNode;
        }

        private void TreeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (sender is TreeList treeList)
            {
                ShowFocus(treeList);
                treeList.BeforeFocusNode -= TreeList_BeforeFocusNode;
            }
        }

        public static void HideFocus(TreeList treeList)
        {
            TreeListAppearanceCollection appearances = treeList.Appearance;
            appearances.HideSelectionRow.BackColor = treeList.BackColor;
            appearances.FocusedRow.BackColor = treeList.BackColor;
            // The colours take effect only while UseBackColor is set, so ShowFocus clears these
            // flags instead of resetting the colours.
            appearances.HideSelectionRow.Options.UseBackColor = true;
            appearances.FocusedRow.Options.UseBackColor = true;
        }

        public static void ShowFocus(TreeList treeList)
        {
            TreeListAppearanceCollection appearances = treeList.Appearance;
            appearances.HideSelectionRow.Options.UseBackColor = false;
            appearances.FocusedRow.Options.UseBackColor = false;
        }
    }
}
