/*
 * Dialog that edits an ExportSlidesSettings object in place and lets the caller read the result
 * back from Settings. The constructor fills the dropdowns from enum values and resource strings,
 * then LoadUIFromSettings redraws every control from Settings. Each edit handler writes one value
 * into Settings and calls LoadUIFromSettings again, so every displayed value, including the
 * pixel-dimensions label, is recomputed from the settings rather than from other controls. The
 * updatingControls flag is raised during each redraw so that setting control text or indexes in
 * code does not run the handlers again. The export button closes with DialogResult.OK unless its
 * click handler finds the image too large.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
    internal partial class ExportSlidesForm : XtraForm
    {
        /// <summary>
        /// Avoid event handling while updating.
        /// </summary>
        bool updatingControls;

        /// <summary>
        /// Used only to open the help link and to show the too-many-pixels error.
        /// </summary>
        ThisAddIn addin;

        /// <summary>
        /// The same instance the caller passed in; handlers change it directly while the dialog is
        /// open.
        /// </summary>
        public ExportSlidesSettings Settings { get; }

        public ExportSlidesForm(int numSlides, ExportSlidesSettings settings, ThisAddIn addin)
        {
            this.addin = addin;

            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.SlidewiseIcon;
            InitializeComponent();
            Settings = settings;

            selectedSlidesLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExportSlidesLabelFormat, numSlides);
            // Items follow Enum.GetValues order, and SelectedIndex is later cast straight to the
            // enum, so index i means enum value i only while the enum values run consecutively
            // from zero.
            foreach (ExportSlidesSettings.FormatType formatType in Enum.GetValues(typeof(ExportSlidesSettings.FormatType)))
            {
                // The resource key is built from the enum member name, so each member needs a
                // matching ExportSlidesFormat resource string.
                formatDropdown.Properties.Items.Add(Properties.Resources.ResourceManager.GetString($"ExportSlidesFormat{formatType.ToString()}", CultureInfo.CurrentCulture));
            }
            foreach (ExportSlidesSettings.UnitsType unitsType in Enum.GetValues(typeof(ExportSlidesSettings.UnitsType)))
            {
                unitsDropdown.Properties.Items.Add(Properties.Resources.ResourceManager.GetString($"ExportSlidesUnits{unitsType.ToString()}", CultureInfo.CurrentCulture));
            }
            // Preset percentages; DropDownRows equals the item count so all twelve show without
            // scrolling.
            sizeCombo.Properties.Items.AddRange(new [] {"10","25","33","50","75","100","125","150","200","300","400","500"});
            sizeCombo.Properties.DropDownRows = sizeCombo.Properties.Items.Count;

            // This runs before CenterToParent because it can resize layout items and so change the
            // final form size.
            LoadUIFromSettings();
            // Center form after size is finalized. This is necessary because default size is too small at 96 DPI before scaling for DPI is applied.
            CenterToParent();
        }

        /// <summary>
        /// Only JPG and PNG count as image output; for any other format the size controls stay
        /// hidden.
        /// </summary>
        bool IsImageFormatSelected => ExportSlidesSettings.FormatType.JPG == Settings.Format || ExportSlidesSettings.FormatType.PNG == Settings.Format;

        void LoadUIFromSettings()
        {
            // The flag must be set before any control changes, or each assignment below would fire
            // a handler that calls this method again.
            updatingControls = true;
            layoutControl1.BeginUpdate();
            formatDropdown.SelectedIndex = (int)Settings.Format;

            // Width, cross, height and resolution items, shown for every unit except percent.
            List<LayoutControlItem> nonRadioLayoutGroup = new List<LayoutControlItem>
            {
                widthTextLayoutItem,
                spaceRightOfWidth,
                crossLabelLayoutItem,
                spaceRightOfCross,
                heightTextLayoutItem,
                spaceRightOfHeight,
                resolutionTextLayoutItem
            };
            // First shows or hides all size-related items together by format; the percent and
            // pixel branches below then narrow which of them stay visible.
            foreach (var nonRadioLayoutItem in nonRadioLayoutGroup.Union(new List<LayoutControlItem>
            {
                spaceBelowFormat,
                imageSizeHeadingLayoutItem,
                spaceBelowImageSizeHeading,
                unitsDropdownLayoutItem,
                spaceRightOfUnits,
                sizeComboLayoutItem,
                spaceAbovePixelDimensions,
                pixelDimensionsLabelLayoutItem
            }))
            {
                nonRadioLayoutItem.Visibility = IsImageFormatSelected ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (IsImageFormatSelected)
            {
                bool isPercent = ExportSlidesSettings.UnitsType.Percent == Settings.Units;

                unitsDropdown.SelectedIndex = (int)Settings.Units;

                sizeCombo.Text = Math.Round(Settings.GetWidth(ExportSlidesSettings.UnitsType.Percent), 2).ToString(CultureInfo.CurrentCulture);

                int widthPixels = (int)Math.Round(Settings.GetWidth(ExportSlidesSettings.UnitsType.Pixels), 0);
                int heightPixels = (int)Math.Round(Settings.GetHeight(ExportSlidesSettings.UnitsType.Pixels), 0);
                pixelDimensionsLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExportSlidesPixelDimensionsFormat, widthPixels, heightPixels);

                // Percent mode shows only the size combo; every other unit shows the width ×
                // height row instead.
                sizeComboLayoutItem.Visibility = isPercent ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                foreach (var layoutItem in nonRadioLayoutGroup)
                {
                    layoutItem.Visibility = isPercent ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                // Resolution applies only to units other than pixels and percent, such as inches
                // or centimetres, so its field and the space before it are hidden for those two.
                bool isPixels = Settings.Units == ExportSlidesSettings.UnitsType.Pixels;
                spaceRightOfHeight.Visibility = isPixels || isPercent ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                resolutionTextLayoutItem.Visibility = isPixels || isPercent ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                sizeCombo.Text = Round(ExportSlidesSettings.UnitsType.Percent, Settings.GetWidth(ExportSlidesSettings.UnitsType.Percent)).ToString(CultureInfo.CurrentCulture);
                // Rounded to the places DecimalPlaces gives for the unit, for example 13.33333
                // inches becomes 13.333.
                widthText.Text = Round(Settings.Units, Settings.GetWidth(Settings.Units)).ToString(CultureInfo.CurrentCulture);
                heightText.Text = Round(Settings.Units, Settings.GetHeight(Settings.Units)).ToString(CultureInfo.CurrentCulture);
                resolutionText.Text = Settings.DPI.ToString(CultureInfo.CurrentCulture);
            }
            // The flag is cleared only after every control is set, so later user edits reach the
            // handlers again.
            layoutControl1.EndUpdate();
            updatingControls = false;
            // Must scale layout and not just specific scaled controls - some may have been resized in LoadUIFromSettings above.
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        /// <summary>
        /// Display precision per unit; any unit not listed here gets zero places.
        /// </summary>
        static int DecimalPlaces(ExportSlidesSettings.UnitsType units)
        {
            int decimalPlaces = 0;
            switch (units)
            {
                case ExportSlidesSettings.UnitsType.Pixels:
                    decimalPlaces = 0;
                    break;
                case ExportSlidesSettings.UnitsType.Percent:
                    decimalPlaces = 1;
                    break;
                case ExportSlidesSettings.UnitsType.Inches:
                    decimalPlaces = 3;
                    break;
                case ExportSlidesSettings.UnitsType.Centimetres:
                    decimalPlaces = 2;
                    break;
            }
            return decimalPlaces;
        }

        static double Round(ExportSlidesSettings.UnitsType units, double value)
        {
            // AwayFromZero sends midpoints up in size, so 2.5 pixels shows as 3 instead of the
            // default banker's result of 2.
            return Math.Round(value, DecimalPlaces(units), MidpointRounding.AwayFromZero);
        }

        private void formatDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!updatingControls)
            {
                // The index is cast directly to the enum, relying on the item order built in the
                // constructor.
                Settings.Format = (ExportSlidesSettings.FormatType)formatDropdown.SelectedIndex;
                LoadUIFromSettings();
            }
        }

        private void unitsDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!updatingControls)
            {
                Settings.Units = (ExportSlidesSettings.UnitsType)unitsDropdown.SelectedIndex;
                LoadUIFromSettings();
            }
        }

        /// <summary>
        /// Text that does not parse in the current culture, including empty text mid-edit, leaves
        /// Settings unchanged and does not redraw.
        /// </summary>
        private void widthText_EditValueChanged(object sender, EventArgs e)
        {
            double doubleValue;
            if (!updatingControls && double.TryParse(widthText.Text, out doubleValue))
            {
                // The width is stored in the current units; the redraw then reads both width and
                // height back, so any change SetWidth makes to height also appears.
                Settings.SetWidth(Settings.Units, doubleValue);
                LoadUIFromSettings();
            }
        }

        private void heightText_EditValueChanged(object sender, EventArgs e)
        {
            double doubleValue;
            if (!updatingControls && double.TryParse(heightText.Text, out doubleValue))
            {
                Settings.SetHeight(Settings.Units, doubleValue);
                LoadUIFromSettings();
            }
        }

        private void resolutionText_EditValueChanged(object sender, EventArgs e)
        {
            double doubleValue;
            if (!updatingControls && double.TryParse(resolutionText.Text, out doubleValue))
            {
                // The field's mask allows at most four digits with no decimals.
                Settings.DPI = doubleValue;
                LoadUIFromSettings();
            }
        }

        private void sizeCombo_EditValueChanged(object sender, EventArgs e)
        {
            double doubleValue;
            if (!updatingControls && double.TryParse(sizeCombo.Text, out doubleValue))
            {
                // The combo always means percent of width, whatever Settings.Units is.
                Settings.SetWidth(ExportSlidesSettings.UnitsType.Percent, doubleValue);
                LoadUIFromSettings();
            }
        }

        private void helpLink_Click(object sender, EventArgs e)
        {
            addin.AddInServices.WebLinkService.OpenWebLink(WebLink.SlidewiseStandaloneMigration);
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            if (IsImageFormatSelected)
            {
                // One hundred million pixels in total area.
                const int MaxPixels = 100000000;
                // Long avoids int overflow in the product: 50000 × 50000 is 2.5 billion, more than
                // int holds; the casts drop any fraction.
                long widthPixels = (long)Settings.GetWidth(ExportSlidesSettings.UnitsType.Pixels), heightPixels = (long)Settings.GetHeight(ExportSlidesSettings.UnitsType.Pixels);
                if (widthPixels * heightPixels > MaxPixels)
                {
                    // Solve for the largest area that has same aspect ratio as what the user selected while not exceeding allowed maximum total area.
                    // naturalRatio = widthNatural / heightNatural
                    // allowedRatio = widthAllowed / heightAllowed
                    // allowedRatio == naturalRatio;
                    // allowedRatio * allowedMaxArea = width * height;
                    double naturalRatio = Settings.SlideWidthPoints / Settings.SlideHeightPoints;
                    // Example with a 16:9 slide, ratio about 1.7778: 100,000,000 / 1.7778 =
                    // 56,250,000, whose square root gives height 7500, width rounds to 13333, and
                    // 13333 × 7500 = 99,997,500 stays under the limit.
                    int height = (int)Math.Sqrt(MaxPixels / naturalRatio);
                    int width = (int)Math.Round(height * naturalRatio, 0, MidpointRounding.AwayFromZero);
                    addin.AddInServices.OwnerWindow.ShowError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExportSlidesTooManyPixelsMessage, width, height));
                    // The export button has already set DialogResult to OK; resetting it to None
                    // keeps the dialog open so the user can pick a smaller size.
                    DialogResult = DialogResult.None;
                }
            }
        }
    }
}
