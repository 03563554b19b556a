/*
 * Shows a dialog where the user checks one or more source fonts and picks one replacement font,
 * then exposes the choice through SourceFontNames and TargetFontName. The constructor fills the
 * checklist, checks the passed-in font if it is listed, and fills the dropdown with two theme
 * entries followed by every name in allFontNames. Each check or selection change re-evaluates
 * whether OK is enabled and refreshes the matching property. Clicking OK runs the optional
 * validateFunction, which can keep the dialog open.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Valmeria.SharedAddIn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    internal partial class ReplaceFontForm : XtraForm
    {
        public IReadOnlyCollection<string> SourceFontNames { get; private set; }
        public string TargetFontName { get; private set; }

        public ReplaceFontForm(string sourceFontName, IEnumerable<(string Item, bool Warning)> availableSourceFonts, IEnumerable<string> allFontNames, Func<ReplaceFontForm, bool> validateFunction = null)
        {
            this.validateFunction = validateFunction;
            // Starts as the font passed in, even if it is not in the list, and stays that way
            // until the user changes a check.
            SourceFontNames = new List<string>() { sourceFontName };
            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.SlidewiseIcon;

            InitializeComponent();

            var selectAllHelper = new SelectAllHelper(sourceFontsList);

            // The counter starts at 1, so the third font added records index 3. If a name appears
            // more than once, the last match wins.
            var sourceIndex = 1;
            var initialSourceFontIndex = -1;
            foreach (var fontItem in availableSourceFonts)
            {
                var checkedListItem = new NxCheckedListBoxItem(fontItem.Item);

                if (fontItem.Warning)
                {
                    checkedListItem.ForeColor = GlobalStyles.WarningTextColour;
                }

                sourceFontsList.Items.Add(checkedListItem);

                if (sourceFontName == fontItem.Item)
                {
                    initialSourceFontIndex = sourceIndex;
                }

                sourceIndex++;
            }

            specialFontNames = new Dictionary<int, string>();

            // The two theme entries come first, so they take dropdown indexes 0 and 1. The
            // dictionary maps these indexes to theme codes, which are returned instead of the
            // display text.
            var headingsFontIndex = targetFontDropdown.Properties.Items.Add(Properties.Resources.ThemeFontHeadings);
            specialFontNames.Add(headingsFontIndex, "+mj");
            var bodyFontIndex = targetFontDropdown.Properties.Items.Add(Properties.Resources.ThemeFontBody);
            specialFontNames.Add(bodyFontIndex, "+mn");

            foreach (var fontName in allFontNames)
            {
                targetFontDropdown.Properties.Items.Add(fontName);
            }

            if (-1 == initialSourceFontIndex)
            {
                ActiveControl = sourceFontsList;
            }
            else
            {
                sourceFontsList.Items[initialSourceFontIndex].CheckState = CheckState.Checked;
                ActiveControl = targetFontDropdown;
            }

            UpdateControlStates();
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        void UpdateControlStates()
        {
            // Only string values count as chosen fonts. Any other checked values are ignored.
            IEnumerable<object> checkedItems = sourceFontsList.Items.GetCheckedValues().Where(x => x is string).ToList();

            var selectedDestinationFontIndex = targetFontDropdown.SelectedIndex;

            var currentlyChosenFonts = checkedItems.Where(x => x is string).Select(x => x as string);

            // Picking the only checked font as its own target would change nothing. For example,
            // checked {"Arial"} with target "Arial" disables OK, but checked {"Arial", "Calibri"}
            // with target "Arial" leaves OK enabled.
            bool destinationInList = currentlyChosenFonts.Count() == 1 && selectedDestinationFontIndex != -1 && currentlyChosenFonts.First() == targetFontDropdown.SelectedItem.ToString();

            okButton.Enabled = (-1 != selectedDestinationFontIndex) && checkedItems.Any() && !destinationInList;
        }

        private void sourceFontsList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateControlStates();
            SourceFontNames = sourceFontsList.Items.GetCheckedValues().Where(x => x is string).Select(x => x as string).ToList();
        }

        private void targetFontDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            var index = targetFontDropdown.SelectedIndex;

            // For a theme entry this yields "+mj" or "+mn". Otherwise it yields the visible font
            // name.
            if (!specialFontNames.TryGetValue(index, out var targetName))
            {
                targetName = targetFontDropdown.Properties.Items[index].ToString();
            }

            TargetFontName = targetName;
        }

        private void ReplaceFontForm_Shown(object sender, EventArgs e)
        {
            // Scrolls every checked item into view, which includes the one checked in the
            // constructor.
            for (int i = 0; i < sourceFontsList.Items.Count; i++)
            {
                if (sourceFontsList.Items[i].CheckState == CheckState.Checked)
                {
                    sourceFontsList.MakeItemVisible(i);
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton's DialogResult is OK, so the click closes the form. Resetting it to None
            // when validation fails keeps the dialog open.
            if (null != validateFunction && false == validateFunction(this))
            {
                DialogResult = DialogResult.None;
            }
        }
    }
}
