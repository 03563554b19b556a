/*
 * Shows the add-in's full-panel status screen: an icon, a heading, body text and a set of action
 * buttons chosen by an AddInStatus value. Callers set AddInServices and then call ShowStatus,
 * which picks the image and texts, decides which buttons are visible and starts a layout pass.
 * OnLayout then places every child control at DPI-scaled sizes, centred across the current width,
 * and redraws the icon into a new bitmap on each pass. Button clicks are forwarded to
 * AddInServices, and the copy-details button builds a text report for the clipboard from
 * cachedStatus and ErrorString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Valmeria.SharedAddIn
{
    public class GlobalStatusControl : UserControl
    {
        /// <summary>
        /// Unscaled image for the icon; ShowStatus sets it and OnLayout draws it at the scaled
        /// size.
        /// </summary>
        Image currentImage = Properties.Resources.StatusBlank;
        /// <summary>
        /// Last status passed to ShowStatus; the copy-details handler reads it to choose between
        /// appending ErrorString and appending the OneDrive client version.
        /// </summary>
        AddInStatus cachedStatus = AddInStatus.Loading;
        /// <summary>
        /// Scaled bitmap currently shown by statusIcon; this control creates it and disposes the
        /// previous one each time it is replaced.
        /// </summary>
        Image cachedImage;

        IContainer components;
        LabelControl statusIcon;
        LabelControl statusHeading;
        LabelControl statusText;
        SimpleButton buyNowButton;
        SimpleButton copyErrorDetailsButton;
        SimpleButton enterKeyButton;
        SimpleButton saveAsButton;
        SimpleButton retryButton;
        SimpleButton cancelButton;
        HyperlinkLabelControl switchToFreeLink;

        public GlobalStatusControl()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these style colours replace anything assigned
            // while the designer code ran.
            BackColor = GlobalStyles.PaintColour;
            ForeColor = GlobalStyles.BrushColour;
        }

        /// <summary>
        /// Must be set before ShowStatus or any click handler runs, because they dereference it
        /// without a null check.
        /// </summary>
        public AddInServices AddInServices { get; set; }

        /// <summary>
        /// Appended to the copied details only when the last status was Error.
        /// </summary>
        public string ErrorString { get; set; }

        /// <summary>
        /// Converts the icon's client-relative bounds into screen coordinates.
        /// </summary>
        public Rectangle StatusIconScreenBounds
        {
            get { return RectangleToScreen(statusIcon.Bounds); }
        }

        /// <summary>
        /// Returns whether the control is now visible. A status with no case below leaves the image
        /// and texts unchanged and hides the control, but it is still stored in cachedStatus and
        /// still drives the button visibility.
        /// </summary>
        public bool ShowStatus(AddInStatus status)
        {
            bool visible = false;
            cachedStatus = status;
            switch (status)
            {
                case AddInStatus.BadFormat:
                    currentImage = Properties.Resources.StatusBadFormat;
                    statusHeading.Text = Properties.Resources.StatusHeadingBadFormat;
                    statusText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusTextBadFormat, AddInServices.ProductName);
                    visible = true;
                    break;
                case AddInStatus.CloudSavedNotSupported:
                    currentImage = Properties.Resources.StatusBadFormat;
                    statusHeading.Text = Properties.Resources.StatusHeadingCloudSavedNotSupported;
                    statusText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusTextCloudSavedNotSupported, AddInServices.ProductName);
                    visible = true;
                    break;
                case AddInStatus.Error:
                    currentImage = Properties.Resources.StatusError;
                    statusIcon.ImageOptions.Image = Properties.Resources.StatusError;
                    statusHeading.Text = Properties.Resources.StatusHeadingError;
                    statusText.Text = Properties.Resources.StatusTextError;
                    visible = true;
                    break;
                case AddInStatus.Loading:
                case AddInStatus.Loaded:
                    // Loading and Loaded share the same heading and body text; only the icon
                    // differs, blank while loading.
                    currentImage = AddInStatus.Loading == status ? Properties.Resources.StatusBlank : Properties.Resources.StatusLoaded;
                    statusHeading.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusHeadingLoading, AddInServices.ProductName);
                    statusText.Text = Properties.Resources.StatusTextLoading;
                    visible = true;
                    break;
                case AddInStatus.NotSaved:
                    currentImage = Properties.Resources.StatusNotSaved;
                    statusHeading.Text = Properties.Resources.StatusHeadingNotSaved;
                    statusText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusTextNotSaved, AddInServices.ProductName);
                    visible = true;
                    break;
                case AddInStatus.TrialExpired:
                    currentImage = Properties.Resources.StatusTrialExpired;
                    statusHeading.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusAndAboutHeadingTrialExpired, 30);
                    statusText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, AddInServices.AboutBodyTrialExpired, 30);
                    visible = true;
                    break;
                case AddInStatus.CloudFileMaybeNotSynced:
                    currentImage = Properties.Resources.StatusBadFormat;
                    statusHeading.Text = Properties.Resources.StatusHeadingCloudFileMaybeNotSynced;
                    statusText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.StatusTextCloudFileMaybeNotSynced, AddInServices.ProductName);
                    visible = true;
                    break;
                case AddInStatus.SubscriptionExpired:
                    currentImage = Properties.Resources.StatusTrialExpired;
                    statusHeading.Text = Properties.Resources.StatusAndAboutHeadingSubscriptionExpired;
                    statusText.Text = Properties.Resources.StatusTextSubscriptionExpired;
                    visible = true;
                    break;
            }

            // Buy, enter-key and switch-to-free are offered only for the two expiry statuses, and
            // each one only if the registration service reports that option as available.
            var needToBuy = status == AddInStatus.TrialExpired || status == AddInStatus.SubscriptionExpired;
            var tr = AddInServices.TrialAndRegistration;
            buyNowButton.Visible = needToBuy && tr.IsBuyNowAvailable;
            enterKeyButton.Visible = needToBuy && tr.IsEnterKeyAvailable;
            switchToFreeLink.Visible = needToBuy && tr.IsFreeModeAvailable;

            copyErrorDetailsButton.Visible = AddInStatus.Error == status;
            saveAsButton.Visible = status == AddInStatus.NotSaved;
            // Retry and cancel are always shown or hidden together.
            retryButton.Visible = cancelButton.Visible = status == AddInStatus.CloudFileMaybeNotSynced;

            Visible = visible;
            // Layout must run after the Visible flags are set, because OnLayout arranges only the
            // buttons that are visible.
            PerformLayout();

            return visible;
        }

        /// <summary>
        /// Lays out one row of buttons centred in the control. Example: two 75-pixel buttons with a
        /// 7-pixel gap in a 300-pixel control give a total of 157, so the first button starts at 71
        /// and the second at 146 + 7 = 153. A row wider than the control gets a negative left.
        /// </summary>
        void CentreButtons(int top, Size buttonSpacing, List<SimpleButton> buttons)
        {
            var width = buttons.Sum(x => x.Width) + (buttons.Count - 1) * buttonSpacing.Width;
            var left = (Width - width) / 2;
            foreach (var button in buttons)
            {
                button.Top = top;
                button.Left = left;
                left = button.Right + buttonSpacing.Width;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // With no area, for example before the control is sized, nothing is moved and the icon
            // is not redrawn.
            if (Width <= 0 | Height <= 0)
            {
                return;
            }

            var scale = DpiScalingUtils.GetScaleFactor(this);

            var scaledImageSize = DpiScalingUtils.Scale(new Size(150, 150), scale);
            var buttonMinSize = DpiScalingUtils.Scale(new Size(75, 23), scale);
            var smallSpacing = DpiScalingUtils.Scale(new Size(7, 0), scale);
            var largeSpacing = DpiScalingUtils.Scale(new Size(0, 5), scale);

            // Minimum sizes are applied before widths are summed below, so the row wrapping uses
            // the enforced sizes.
            foreach (var c in Controls)
            {
                if (c is SimpleButton button)
                {
                    button.MinimumSize = buttonMinSize;
                }
            }

            // The icon is centred horizontally with its top at 20% of the height; a 400-pixel-high
            // control puts it at 80.
            statusIcon.Location = new Point((Width - scaledImageSize.Width) / 2, (int)(Height * 0.2f));
            statusIcon.ImageOptions.Image = GetScaledStatusIconImage(currentImage, scaledImageSize);

            statusHeading.Top = statusIcon.Bottom + largeSpacing.Height;
            statusHeading.Width = Width;
            statusHeading.Left = 0;

            statusText.Top = statusHeading.Bottom + largeSpacing.Height;
            // The body text takes 80% of the width with a 10% margin on each side, leaving it
            // centred.
            statusText.Width = (int)(Width * 0.8f);
            statusText.Left = (int)(Width * 0.1f);

            // The order of this array is the left-to-right and row order of the buttons.
            var visibleButtons = new[] { buyNowButton, enterKeyButton, copyErrorDetailsButton, saveAsButton, retryButton, cancelButton }
                .Where(x => x.Visible)
                .ToArray();

            int width = 0;
            var top = statusText.Bottom + largeSpacing.Height * 4;
            var row = new List<SimpleButton>();
            foreach (var button in visibleButtons)
            {
                // A button joins the current row while the running width plus its own width stays
                // under the control width, and the first button of a row is always accepted even
                // if too wide. Example with width 200 and 75-pixel buttons: 0+75 fits, giving 82;
                // 82+75=157 fits, giving 164; 164+75=239 starts a new row.
                if (width + button.Width < Width || row.Count == 0)
                {
                    row.Add(button);
                    width += button.Width + smallSpacing.Width;
                }
                else
                {
                    CentreButtons(top, smallSpacing, row);
                    // The next row goes below the row just placed, which CentreButtons has already
                    // positioned, with a double gap.
                    top = row[0].Bottom + largeSpacing.Height * 2;
                    row.Clear();
                    row.Add(button);
                    width = button.Width;
                }
            }
            // The last row is never placed inside the loop, so it is placed here. The free-mode
            // link is positioned under it only when at least one button is visible.
            if (row.Any())
            {
                CentreButtons(top, smallSpacing, row);

                if (switchToFreeLink.Visible)
                {
                    switchToFreeLink.Top = row[0].Bottom + largeSpacing.Height * 2;
                    switchToFreeLink.Left = (Width - switchToFreeLink.Width) / 2;
                }
            }
        }

        /// <summary>
        /// Frees the previous scaled bitmap before drawing a new one, so at most one is held at a
        /// time. The returned bitmap is what statusIcon displays, drawn with bicubic resampling at
        /// the requested size.
        /// </summary>
        Image GetScaledStatusIconImage(Image image, Size size)
        {
            if (cachedImage != null)
            {
                cachedImage.Dispose();
            }
            cachedImage = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(cachedImage))
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return cachedImage;
        }

        void buyNowButton_Click(object sender, EventArgs e)
        {
            AddInServices.WebLinkService.OpenWebLink(WebLink.BuyNow);
        }

        /// <summary>
        /// Builds the product name and version plus the active document's full name, or "*unknown*"
        /// if there is none. After an Error status it appends ErrorString; otherwise it tries to
        /// read the OneDrive client's product version. It then copies the text and shows a
        /// confirmation.
        /// </summary>
        void copyErrorDetailsButton_Click(object sender, EventArgs e)
        {
            var version = AddInServices.VersionNumber;
            var fullname = AddInServices.ActiveDocumentFullName ?? "*unknown*";
            var detail = AddInServices.ProductName + " version: " + version + "\r\n"
                                     + "Full name: " + fullname + "\r\n";
            if (AddInStatus.Error == cachedStatus)
            {
                detail += ErrorString;
            }
            else
            {
                // Any failure to locate or read the OneDrive executable is ignored, and the
                // version line is left out.
                try
                {
                    var oneDriveClientPath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "Microsoft", "OneDrive", "OneDrive.exe");
                    var oneDriveClientVersion = FileVersionInfo.GetVersionInfo(oneDriveClientPath).ProductVersion;
                    detail += "OneDrive client version: " + oneDriveClientVersion;
                }
                catch (Exception)
                {
                }
            }
            Clipboard.SetText(detail);
            MessageBox.Show(this, Properties.Resources.ErrorCopiedToClipboardMessage,
                            AddInServices.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void enterKeyButton_Click(object sender, EventArgs e)
        {
            AddInServices.ShowRegistrationDialog(null);
        }

        void statusText_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // statusText allows HTML strings, so links embedded in the status text arrive here and
            // are opened through the web link service.
            AddInServices.WebLinkService.OpenWebLink(e.Link);
        }

        void saveAsButton_Click(object sender, EventArgs e)
        {
            AddInServices.ShowSaveAsDialog();
        }

        void retryButton_Click(object sender, EventArgs e)
        {
            AddInServices.ReanalyseActiveDocument();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            AddInServices.HideTaskPane();
        }

        void switchToFreeLink_Click(object sender, EventArgs e)
        {
            AddInServices.SwitchToFreeMode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (cachedImage != null)
                {
                    cachedImage.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, applies their localised properties from this control's
        /// resources by name and wires each click handler. Layout is suspended until every control
        /// has been added to Controls, which OnLayout later scans for buttons.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GlobalStatusControl));
            saveAsButton = new SimpleButton();
            enterKeyButton = new SimpleButton();
            copyErrorDetailsButton = new SimpleButton();
            buyNowButton = new SimpleButton();
            statusText = new LabelControl();
            statusHeading = new LabelControl();
            statusIcon = new LabelControl();
            retryButton = new SimpleButton();
            cancelButton = new SimpleButton();
            switchToFreeLink = new HyperlinkLabelControl();
            SuspendLayout();

            resources.ApplyResources(saveAsButton, "saveAsButton");
            saveAsButton.Name = "saveAsButton";
            saveAsButton.Click += saveAsButton_Click;

            resources.ApplyResources(enterKeyButton, "enterKeyButton");
            enterKeyButton.Name = "enterKeyButton";
            enterKeyButton.Click += enterKeyButton_Click;

            resources.ApplyResources(copyErrorDetailsButton, "copyErrorDetailsButton");
            copyErrorDetailsButton.Name = "copyErrorDetailsButton";
            copyErrorDetailsButton.Click += copyErrorDetailsButton_Click;

            resources.ApplyResources(buyNowButton, "buyNowButton");
            buyNowButton.Name = "buyNowButton";
            buyNowButton.Click += buyNowButton_Click;

            statusText.AllowHtmlString = true;
            resources.ApplyResources(statusText, "statusText");
            statusText.Appearance.Options.UseFont = true;
            statusText.Appearance.Options.UseTextOptions = true;
            statusText.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            statusText.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            statusText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            statusText.Name = "statusText";
            statusText.HyperlinkClick += statusText_HyperlinkClick;

            resources.ApplyResources(statusHeading, "statusHeading");
            statusHeading.Appearance.Font = (Font)resources.GetObject("statusHeading.Appearance.Font");
            statusHeading.Appearance.Options.UseFont = true;
            statusHeading.Appearance.Options.UseTextOptions = true;
            statusHeading.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            statusHeading.Name = "statusHeading";

            resources.ApplyResources(statusIcon, "statusIcon");
            statusIcon.ImageOptions.Image = Properties.Resources.StatusBlank;
            statusIcon.Name = "statusIcon";

            resources.ApplyResources(retryButton, "retryButton");
            retryButton.Name = "retryButton";
            retryButton.Click += retryButton_Click;

            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.Name = "cancelButton";
            cancelButton.Click += cancelButton_Click;

            resources.ApplyResources(switchToFreeLink, "switchToFreeLink");
            switchToFreeLink.Name = "switchToFreeLink";
            switchToFreeLink.ShowToolTips = false;
            switchToFreeLink.Click += switchToFreeLink_Click;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(switchToFreeLink);
            Controls.Add(statusIcon);
            Controls.Add(statusHeading);
            Controls.Add(statusText);
            Controls.Add(saveAsButton);
            Controls.Add(enterKeyButton);
            Controls.Add(copyErrorDetailsButton);
            Controls.Add(buyNowButton);
            Controls.Add(retryButton);
            Controls.Add(cancelButton);
            Name = "GlobalStatusControl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
