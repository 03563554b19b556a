/*
 * Presents a dialog for choosing source slide masters and one target master from a sorted list of
 * all masters in the presentation. The add and remove buttons move the selected masters between
 * the all-masters list and the source or target list through MoveSelectedItems, which re-sorts the
 * receiving list and then calls UpdateButtonStates. Button states also refresh when the selection
 * changes in the all-masters list. After the dialog closes, the caller reads SourceMasters,
 * TargetMaster and TagWithComments.
 */
namespace PowerPointAddIn
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using Valmeria.SharedAddIn;
    using Valmeria.SlidewiseCore;
    using PowerPointAddIn;

    public partial class ConsolidateMastersForm : XtraForm
    {
        public ConsolidateMastersForm(IEnumerable<SlideMaster> slideMasters, ThisAddIn addIn)
        {
            if (slideMasters == null)
            {
                throw new ArgumentNullException("slideMasters");
            }

            this.addIn = addIn;

            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = PowerPointAddIn.Properties.Resources.SlidewiseIcon;

            // InitializeComponent creates the buttons, so the arrow images can only be set after
            // it runs; they replace the Cross image the designer assigns.
            this.InitializeComponent();

            this.addSourceMasterButton.ImageOptions.SvgImage =
            this.addTargetMasterButton.ImageOptions.SvgImage =
                SvgImages.Collection["ArrowRight"];
            this.removeSourceMasterButton.ImageOptions.SvgImage =
            this.removeTargetMasterButton.ImageOptions.SvgImage =
                SvgImages.Collection["ArrowLeft"];

            foreach (var slideMaster in this.SortedSlideMasters(slideMasters))
            {
                this.allMastersList.Items.Add(slideMaster);
            }

            // Runs after the layout control is built and filled, so DPI scaling works on the final
            // layout.
            DpiScalingUtils.ScaleLayoutForDpi(this, this.layoutControl1);
        }


        /// <summary>
        /// Active masters come first, then each group is ordered by MasterNumber; for example
        /// inactive 1, active 3 and active 2 become active 2, active 3, inactive 1.
        /// </summary>
        private IEnumerable<SlideMaster> SortedSlideMasters(IEnumerable<SlideMaster> slideMasters)
        {
            return slideMasters
                .OrderBy((slideMaster) => slideMaster.IsActive ? 0 : 1)
                .ThenBy((slideMaster) => slideMaster.MasterNumber);
        }


        private IEnumerable<SlideMaster> CastItems(ListBoxControl listBox)
        {
            return listBox.Items.Cast<SlideMaster>();
        }


        /// <summary>
        /// A master can be added as a source only if every selected item is an active master.
        /// Adding a target needs exactly one selected item and an empty target list, so the target
        /// list holds at most one master. OK needs at least one source and a target.
        /// </summary>
        private void UpdateButtonStates()
        {
            this.addSourceMasterButton.Enabled =
                this.allMastersList.SelectedItems.Any() &&
                this.allMastersList.SelectedItems.All((item) =>
                {
                    var slideMaster = item as SlideMaster;
                    return slideMaster != null && slideMaster.IsActive;
                });
            this.removeSourceMasterButton.Enabled = this.sourceMastersList.SelectedItems.Any();

            this.addTargetMasterButton.Enabled =
                this.allMastersList.SelectedItems.Count == 1 && this.targetMasterList.Items.Count == 0;
            this.removeTargetMasterButton.Enabled = this.targetMasterList.SelectedIndex != -1;

            this.okButton.Enabled =
                this.CastItems(this.sourceMastersList).Any() &&
                this.CastItems(this.targetMasterList).Any();
        }


        private void helpLink_Click(object sender, EventArgs e)
        {
            this.addIn.AddInServices.WebLinkService.OpenWebLink(WebLink.UserGuide);
        }


        private void ListBoxControl_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            var slideMaster = e.Item as SlideMaster;
            if (slideMaster != null)
            {
                // slideCount totals the slides across all layouts, while the name shows how many
                // layouts have slides out of the total layout count.
                var slideCount = slideMaster.Layouts.Sum((l) => l.Slides.Count);

                var masterName = FormatLabel.WithCounts(
                    slideMaster.GetDisplayName(),
                    slideMaster.Layouts.Count((l) => l.Slides.Any()),
                    slideMaster.Layouts.Count);

                var countLabel = "";

                // One slide uses the singular text, two or more use the formatted count, and zero
                // shows the unused suffix in the warning colour.
                if (slideCount > 0)
                {
                    var label = Properties.Resources.ConsolidateMastersSlideCountSingular;
                    if (slideCount != 1)
                    {
                        label = string.Format(CultureInfo.CurrentCulture,
                            Properties.Resources.ConsolidateMastersSlideCount, slideCount);
                    }

                    countLabel = FormatLabel.Suffix(label);
                }
                else
                {
                    countLabel = FormatLabel.Suffix(
                        Properties.Resources.ConsolidateMastersUnused, foregroundColour: GlobalStyles.WarningTextColour);
                }

                e.DisplayText = masterName + countLabel;
            }
        }


        private void ListBoxControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every item, and Handled stops the key from being processed further.
            if (e.Control && e.KeyCode == Keys.A)
            {
                var listBox = sender as ListBoxControl;
                if (listBox != null)
                {
                    listBox.SelectAll();
                    e.Handled = true;
                }
            }
        }


        private void ListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }


        private void addSourceMasterButton_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.allMastersList, this.sourceMastersList);
        }


        private void removeSourceMasterButton_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.sourceMastersList, this.allMastersList);
        }


        private void addTargetMasterButton_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.allMastersList, this.targetMasterList);
        }


        private void removeTargetMasterButton_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.targetMasterList, this.allMastersList);
        }


        private void MoveSelectedItems(ListBoxControl fromList, ListBoxControl toList)
        {
            // ToList evaluates the union before any items are removed from the source list, since
            // SelectedItems changes once removal starts; Union also drops items already present in
            // the destination.
            var items = this.CastItems(toList).Union(fromList.SelectedItems.Cast<SlideMaster>()).ToList();

            // Removing from the highest index down keeps the lower selected indices valid; with
            // indices 1 and 3 selected, 3 is removed first and then 1.
            foreach (var index in fromList.SelectedIndices.OrderByDescending((x) => x))
            {
                fromList.Items.RemoveAt(index);
            }

            // The destination is cleared and refilled so that its items follow the same sort order
            // as the all-masters list.
            toList.Items.Clear();

            foreach (var item in this.SortedSlideMasters(items))
            {
                toList.Items.Add(item);
            }
            this.UpdateButtonStates();
        }


        public IEnumerable<SlideMaster> SourceMasters =>
            this.CastItems(this.sourceMastersList);


        /// <summary>
        /// Returns null while no target is chosen, and otherwise the first item, which is the only
        /// one because of the rule in UpdateButtonStates.
        /// </summary>
        public SlideMaster TargetMaster
        {
            get
            {
                if (!this.CastItems(this.targetMasterList).Any())
                {
                    return null;
                }

                return (SlideMaster)this.targetMasterList.Items[0];
            }
        }


        public bool TagWithComments
        {
            get { return this.tagWithCommentsCheck.Checked; }
        }


        private ThisAddIn addIn;
    }
}
