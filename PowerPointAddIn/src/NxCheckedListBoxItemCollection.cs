/*
 * Makes every item added through Add(object) an NxCheckedListBoxItem, so the control's drawing
 * code finds a color on each one.
 */
using DevExpress.XtraEditors.Controls;

namespace PowerPointAddIn
{
    class NxCheckedListBoxItemCollection : CheckedListBoxItemCollection
    {
        public NxCheckedListBoxItemCollection()
        {
        }


        public override int Add(object value)
        {
            if (value is NxCheckedListBoxItem)
            {
                return base.Add(value);
            }

            // A plain CheckedListBoxItem is copied into a new Nx item with the same value,
            // description, check state and enabled flag, and its color starts as Color.Empty.
            if (value is CheckedListBoxItem item)
            {
                return base.Add(new NxCheckedListBoxItem(
                    item.Value,
                    item.Description,
                    item.CheckState,
                    item.Enabled));
            }

            // Any other object becomes the value of a new unchecked item.
            return base.Add(new NxCheckedListBoxItem(value, System.Windows.Forms.CheckState.Unchecked));
        }
    }
}
