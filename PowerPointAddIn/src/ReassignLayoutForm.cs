/*
 * Dialog that lets the user move slides from their current layout to a layout picked under a
 * chosen slide master. The constructor fills the master list and adds every slide of the current
 * layout as a checked item, numbered with slideNumberOffset added. Picking a master rebuilds the
 * layout list and may preselect a similarly named layout. UpdateControlStates runs on layout and
 * slide changes to enable OK. The caller reads SlideMaster, SlideLayout and SlideIndexes once the
 * dialog closes.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using Valmeria.SlidewiseCore;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    internal partial class ReassignLayoutForm : XtraForm
    {
        /// <summary>
        /// Compared against the chosen layout so reselecting it leaves OK disabled, and its name is
        /// matched when proposing a similar layout.
        /// </summary>
        SlideLayout originalLayout;
        /// <summary>
        /// Added to each slide index for display and subtracted again in SlideIndexes; with offset
        /// 1, a slide whose SlideIndex is 4 is listed as 5 and comes back as 4.
        /// </summary>
        int slideNumberOffset;

        public ReassignLayoutForm(IReadOnlyCollection<SlideMaster> slideMasters, SlideMaster currentSlideMaster, SlideLayout currentLayout, int slideNumberOffset)
        {
            originalLayout = currentLayout;
            this.slideNumberOffset = slideNumberOffset;

            StartPosition = FormStartPosition.CenterParent;
            Icon = PowerPointAddIn.Properties.Resources.SlidewiseIcon;

            // Must run before the controls below are touched, because it creates them.
            InitializeComponent();

            sourceLayout.Text = currentSlideMaster.GetDisplayName() + "/" + currentLayout.GetDisplayName();

            foreach (var master in slideMasters)
            {
                slideMasterDropdown.Properties.Items.Add(master);
            }

            foreach (var slide in currentLayout.Slides)
                slidesDropdown.Properties.Items.Add(slide.SlideIndex + slideNumberOffset, true);

            // Selecting the only master fires slideMasterDropdown_SelectedIndexChanged, so the
            // layout list is filled at once.
            if (slideMasters.Count == 1)
            {
                slideMasterDropdown.SelectedIndex = 0;
            }

            this.ScaleLayoutForDpi(layoutControl1);
        }

        void UpdateControlStates()
        {
            var enabled = false;
            if (slideMasterDropdown.SelectedIndex != -1)
            {
                var selectedLayout = layoutDropdown.SelectedItem as SlideLayout;
                var slidesChecked = slidesDropdown.Properties.Items.Any(x => CheckState.Checked == x.CheckState);
                enabled = selectedLayout != null && selectedLayout != originalLayout && slidesChecked;
            }
            okButton.Enabled = enabled;
        }

        private void slideMasterDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drops the old layout selection before the items it belongs to are removed.
            layoutDropdown.SelectedIndex = -1;
            layoutDropdown.Properties.Items.Clear();
            var similarLayoutIndexes = new List<int>();
            // The SlideMaster property reads the master just selected; the sort by display name
            // fixes the list positions recorded as indexes.
            foreach (var layout in SlideMaster.Layouts.OrderBy(l => l.GetDisplayName()))
            {
                layoutDropdown.Properties.Items.Add(layout);
                if (LayoutNameUtils.AreSimilar(layout.Name, originalLayout.Name))
                    similarLayoutIndexes.Add(layoutDropdown.Properties.Items.Count - 1);
            }
            // A layout is preselected only when exactly one name is similar; with none or several
            // the user must choose.
            if (similarLayoutIndexes.Count == 1)
                layoutDropdown.SelectedIndex = similarLayoutIndexes[0];
        }

        private void slidesDropdown_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void layoutDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void ComboBoxEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = GetDisplayText(e.Value);
        }

        private void ComboBoxEdit_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            e.DisplayText = GetDisplayText(e.Value);
        }

        private string GetDisplayText(object masterOrLayout)
        {
            // Tries the value as a layout, then as a master; any other value yields null.
            return (masterOrLayout as SlideLayout)?.GetDisplayName() ?? (masterOrLayout as SlideMaster)?.GetDisplayName();
        }

        public SlideMaster SlideMaster => slideMasterDropdown.SelectedItem as SlideMaster;
        public SlideLayout SlideLayout => layoutDropdown.SelectedItem as SlideLayout;
        /// <summary>
        /// Checked values are displayed numbers, so the offset is removed; ToList fixes the result
        /// when the property is read.
        /// </summary>
        public IEnumerable<int> SlideIndexes => slidesDropdown.Properties.Items.GetCheckedValues().Cast<int>().Select(x => x - slideNumberOffset).ToList();        
    }
}
