/*
 * Shows a dialog for picking one language from a searchable list and returns its LCID through the
 * LCID property. The constructor adds the used cultures, then a separator entry with Lcid 0, then
 * the other cultures, and clears the selection. The selection handler disables OK while nothing or
 * the separator is selected. Double-click closes the dialog only on a real entry. Each item is a
 * boxed (Lcid, Name) tuple that every handler reads through CastItem.
 */
using Valmeria.SharedAddIn;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PowerPointAddIn {
    internal partial class ChangeLanguageForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Read only after a real entry is selected: with no selection, SelectedItem is null and
        /// the unboxing cast throws.
        /// </summary>
        public int LCID {
            get {
                return CastItem(languageList.SelectedItem).Lcid;
            }
        }

        /// <summary>
        /// Unboxes a list item; any item that is not an (int, string) tuple makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static (int Lcid, string Name) CastItem(object obj) {
            return ((int Lcid, string Name))obj;
        }

        public ChangeLanguageForm(IEnumerable<(int Lcid, string Name)> usedCultures, IEnumerable<(int Lcid, string Name)> otherCultures) {
            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.SlidewiseIcon;
            InitializeComponent();
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
            GlobalStyles.ApplyCustomSkin(LookAndFeel, 1);
            searchControl.Properties.NullValuePrompt = Properties.Resources.LanguageSearchPlaceholder;

            foreach (var culture in usedCultures) {
                languageList.Items.Add(culture);
            }

            // Separator between the used and the other languages
            languageList.Items.Add(new ValueTuple<int, string>(0, string.Empty));

            foreach (var culture in otherCultures) {
                languageList.Items.Add(culture);
            }

            languageList.SelectedIndex = -1;
        }

        private void okButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void languageList_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e) {
            e.DisplayText = CastItem(e.Item).Name;
        }

        private void languageList_DoubleClick(object sender, EventArgs e) {
            if (-1 != languageList.SelectedIndex && CastItem(languageList.SelectedItem).Lcid != 0) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// For the Lcid 0 separator, draws a line through the vertical middle of the row; a row
        /// with top 30 and height 20 gets its line at y 40. Setting Handled skips the default
        /// drawing of the empty name.
        /// </summary>
        private void languageList_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e) {
            if (CastItem(e.Item).Lcid == 0) {
                // Separator
                e.Cache.DrawLine(e.Cache.GetPen(GlobalStyles.BrushMinorColour), new Point(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height / 2), new Point(e.Bounds.Right, e.Bounds.Top + e.Bounds.Height / 2));
                e.Handled = true;
            }
        }

        private void languageList_SelectedIndexChanged(object sender, EventArgs e) {
            okButton.Enabled = (-1 != languageList.SelectedIndex && CastItem(languageList.SelectedItem).Lcid != 0);
        }

        private void searchControl_TextChanged(object sender, EventArgs e) {
            DevExpress.XtraEditors.SearchControl s = (DevExpress.XtraEditors.SearchControl)sender;
            // When the text becomes empty, focus moves to the list and then back to the search
            // box.
            if (s.Text.Length == 0) {
                languageList.Focus();
                s.Focus();
            }
        }
    }
}
