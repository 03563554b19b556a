/*
 * A checked list box item that adds a text color to the base item's value, description, check
 * state and enabled flag. Most constructors pass straight through to the base, and only one of
 * them also takes a color.
 */
using System.Drawing;

namespace PowerPointAddIn
{
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.Utils.Serializing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;

    class NxCheckedListBoxItem : CheckedListBoxItem
    {
        /// <summary>
        /// This is the backing value for ForeColor. Because it is public, writing it directly does
        /// not call Changed().
        /// </summary>
        public Color foreColor;


        public NxCheckedListBoxItem()
        {
        }


        public NxCheckedListBoxItem(object value) : base(value)
        {
        }


        public NxCheckedListBoxItem(object value, bool isChecked) : base(value, isChecked)
        {
        }


        public NxCheckedListBoxItem(object value, string description) : base(value, description)
        {
        }


        public NxCheckedListBoxItem(object value, CheckState checkState) : base(value, checkState)
        {
        }


        public NxCheckedListBoxItem(object value, CheckState checkState, bool enabled) : base(
            value,
            checkState,
            enabled)
        {
        }


        public NxCheckedListBoxItem(
            object value,
            string description,
            CheckState checkState)
            : base(value, description, checkState)
        {
        }


        public NxCheckedListBoxItem(
            object value,
            string description,
            CheckState checkState,
            bool enabled)
            : base(value, description, checkState, enabled)
        {
        }


        /// <summary>
        /// This is the only constructor that takes a color; every other one leaves foreColor at
        /// default(Color), which is Color.Empty.
        /// </summary>
        public NxCheckedListBoxItem(
            object value,
            string description,
            CheckState checkState,
            bool enabled,
            Color foreColor)
            : base(value, description, checkState, enabled)
        {
            // The field is written directly here, so constructing an item raises no change
            // notification.
            this.foreColor = foreColor;
        }


        public Color ForeColor
        {
            get => foreColor;
            set
            {
                // Assigning the color the item already has returns early, so nothing is raised
                // when no change is made.
                if (foreColor == value)
                {
                    return;
                }

                foreColor = value;
                // This tells the item's owner that the item changed, so the list can repaint with
                // the new color.
                Changed();
            }
        }
    }
}
