using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PowerPointAddIn
{
    /// <summary>
    /// Puts a "Select all" item first in a checked list and keeps it in step with the other items:
    /// checking or unchecking it does the same to all of them, and any other change shows it as
    /// checked, unchecked or indeterminate. Its value is the helper, not a string, so callers that
    /// collect string values skip it.
    /// </summary>
    class SelectAllHelper
    {
        private readonly CheckedListBoxControl list;
        private bool updating;

        public SelectAllHelper(CheckedListBoxControl list)
        {
            this.list = list;
            list.Items.Add(new NxCheckedListBoxItem(this, Properties.Resources.SelectAll));
            list.ItemCheck += List_ItemCheck;
        }

        private void List_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The changes made here raise ItemCheck again; those are for the other handlers only.
            if (updating)
                return;
            updating = true;
            var others = Enumerable.Range(1, list.Items.Count - 1);
            if (0 == e.Index)
            {
                var state = CheckState.Checked == e.State ? CheckState.Checked : CheckState.Unchecked;
                foreach (var i in others.Where(i => list.Items[i].Enabled && list.Items[i].CheckState != state))
                    list.SetItemCheckState(i, state);
            }
            else
            {
                int checkedCount = others.Count(i => CheckState.Checked == list.Items[i].CheckState);
                list.SetItemCheckState(0, checkedCount == 0 ? CheckState.Unchecked
                    : checkedCount == list.Items.Count - 1 ? CheckState.Checked : CheckState.Indeterminate);
            }
            updating = false;
        }
    }
}
