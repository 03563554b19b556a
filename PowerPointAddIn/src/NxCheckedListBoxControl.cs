/*
 * A checked list box that stores its items as NxCheckedListBoxItem, so each item can carry its own
 * text color. That color is used when drawing any item that is not selected.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PowerPointAddIn
{
    class NxCheckedListBoxControl : CheckedListBoxControl
    {
        public NxCheckedListBoxControl()
        {
        }


        protected override ListBoxItemCollection CreateItemsCollection()
        {
            return new NxCheckedListBoxItemCollection();
        }


        protected override void RaiseDrawItem(ListBoxDrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so the method returns before the
            // Items lookup and before base drawing.
            if (e.Index == -1)
            {
                return;
            }

            // Selected rows keep the skin's selection colors; only unselected Nx items take their
            // own ForeColor.
            if (Items[e.Index] is NxCheckedListBoxItem item && (e.State & DrawItemState.Selected) == 0)
            {
                e.Appearance.ForeColor = item.ForeColor;
            }

            base.RaiseDrawItem(e);
        }
    }
}
