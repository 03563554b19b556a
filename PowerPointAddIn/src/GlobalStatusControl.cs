/*
 * Shows a full-panel status page: a centred icon, a heading, wrapping text and a set of action
 * buttons chosen by the current status. ShowStatus picks the image and strings for a status and
 * decides which buttons are shown from the status and the add-in's licensing flags. It then sets
 * Visible and forces a layout pass. OnLayout scales sizes for DPI, redraws the icon into a new
 * bitmap, stacks the text under it and wraps the visible buttons into centred rows. Button clicks
 * are handed to the AddIn property. The copy-details button builds diagnostic text from the cached
 * status and ErrorString.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    internal class GlobalStatusControl : UserControl
    {
        /// <summary>
        /// Bitmap last returned by GetScaledStatusIconImage; it is owned here and disposed when the
        /// next one replaces it.
        /// </summary>
        private Image cachedImage;
        private System.ComponentModel.IContainer components;
        private LabelControl statusIcon;
        private LabelControl statusHeading;
        private LabelControl statusText;
        private SimpleButton buyNowButton;
        private SimpleButton copyErrorDetailsButton;
        private SimpleButton enterKeyButton;
        private SimpleButton saveAsButton;
        private SimpleButton retryButton;
        private SimpleButton cancelButton;
        private SimpleButton switchToFreeButton;
        /// <summary>
        /// Unscaled source image for the current status; OnLayout scales it into the icon, so a
        /// change shows only after the next layout pass.
        /// </summary>
        private Image currentImage = Resources.StatusBlank;
        /// <summary>
        /// Status last passed to ShowStatus; the copy-details click uses it to choose between
        /// appending ErrorString and the sync client version.
        /// </summary>
        private SlidewiseStatus cachedStatus = SlidewiseStatus.Loading;

        public GlobalStatusControl()
        {
            InitializeComponent();
            // Applied after InitializeComponent, which loads the control's resource settings, so
            // the shared style colours are the ones in effect.
            BackColor = GlobalStyles.PaintColour;
            ForeColor = GlobalStyles.BrushColour;
        }

        public ThisAddIn AddIn { get; set; }

        /// <summary>
        /// Extra detail appended to the copied diagnostics only when the cached status is Error.
        /// </summary>
        public string ErrorString { get; set; }

        /// <summary>
        /// Converts the icon's client-relative bounds to screen coordinates through this control.
        /// </summary>
        public Rectangle StatusIconScreenBounds => RectangleToScreen(statusIcon.Bounds);

        /// <summary>
        /// Returns whether the control is now visible. Every status with a case makes it visible; a
        /// status without a case keeps the previous image and text but hides the control. An expiry
        /// button needs both an expired status and its own availability flag, e.g. TrialExpired
        /// with IsBuyNowAvailable false never shows Buy now.
        /// </summary>
        public bool ShowStatus(SlidewiseStatus status)
        {
            var visible = false;
            // Recorded before the switch, so the copy-details handler sees the status even when it
            // has no case.
            cachedStatus = status;

            switch (status)
            {
                case SlidewiseStatus.BadFormat:
                    currentImage = Resources.StatusBadFormat;
                    statusHeading.Text = Resources.StatusHeadingBadFormat;
                    statusText.Text = Resources.StatusTextBadFormat;
                    visible = true;
                    break;

                case SlidewiseStatus.CloudSavedNotSupported:
                    currentImage = Resources.StatusBadFormat;
                    statusHeading.Text = Resources.StatusHeadingCloudSavedNotSupported;
                    statusText.Text = Resources.StatusTextCloudSavedNotSupported;
                    visible = true;
                    break;

                case SlidewiseStatus.Error:
                    currentImage = Resources.StatusError;
                    // The next layout pass replaces this image with a scaled copy of currentImage.
                    statusIcon.ImageOptions.Image = Resources.StatusError;
                    statusHeading.Text = Resources.StatusHeadingError;
                    statusText.Text = Resources.StatusTextError;
                    visible = true;
                    break;

                case SlidewiseStatus.Loading:
                case SlidewiseStatus.Loaded:
                    // Loading and Loaded share the same heading and text and differ only in image:
                    // blank while loading.
                    currentImage = SlidewiseStatus.Loading == status ?
                        Resources.StatusBlank : Resources.StatusLoaded;
                    statusHeading.Text = Resources.StatusHeadingLoading;
                    statusText.Text = Resources.StatusTextLoading;
                    visible = true;
                    break;

                case SlidewiseStatus.NotSaved:
                    currentImage = Resources.StatusNotSaved;
                    statusHeading.Text = Resources.StatusHeadingNotSaved;
                    statusText.Text = Resources.StatusTextNotSaved;
                    visible = true;
                    break;

                case SlidewiseStatus.TrialExpired:
                    currentImage = Resources.StatusTrialExpired;
                    // The heading resource is a format string; the fixed argument is inserted
                    // using the current culture.
                    statusHeading.Text = string.Format(CultureInfo.CurrentCulture,
                        Resources.StatusAndAboutHeadingTrialExpired, 30);
                    statusText.Text = Resources.StatusTextTrialExpired;
                    visible = true;
                    break;

                case SlidewiseStatus.CloudFileMaybeNotSynced:
                    currentImage = Resources.StatusBadFormat;
                    statusHeading.Text = Resources.StatusHeadingCloudFileMaybeNotSynced;
                    statusText.Text = Resources.StatusTextCloudFileMaybeNotSynced;
                    visible = true;
                    break;

                case SlidewiseStatus.SubscriptionExpired:
                    currentImage = Resources.StatusTrialExpired;
                    statusHeading.Text = Resources.StatusAndAboutHeadingSubscriptionExpired;
                    statusText.Text = Resources.StatusTextSubscriptionExpired;
                    visible = true;
                    break;
            }

            // Trial expiry and subscription expiry share the same group of purchase and licence
            // buttons.
            var expired = SlidewiseStatus.TrialExpired == status
                || SlidewiseStatus.SubscriptionExpired == status;

            // Because && short-circuits, AddIn is read here only for expired statuses.
            buyNowButton.Visible = expired && AddIn.TrialAndRegistration.IsBuyNowAvailable;
            enterKeyButton.Visible = expired && AddIn.TrialAndRegistration.IsEnterKeyAvailable;
            switchToFreeButton.Visible = expired && AddIn.TrialAndRegistration.IsFreeModeAvailable;

            copyErrorDetailsButton.Visible = SlidewiseStatus.Error == status;
            saveAsButton.Visible = status == SlidewiseStatus.NotSaved;
            // Retry and Cancel always appear together, and only for the possibly-unsynced cloud
            // file status.
            retryButton.Visible = cancelButton.Visible = SlidewiseStatus.CloudFileMaybeNotSynced == status;

            Visible = visible;
            // Button visibility may have changed, so layout is rerun to rewrap the rows and
            // rescale the icon.
            PerformLayout();
            return visible;
        }

        /// <summary>
        /// Places one row of buttons at the given top, centred horizontally with a fixed gap
        /// between them. Example: widths 75 and 75 with a gap of 7 in a 300-wide control give a
        /// total of 157 and a left of 71, so the buttons sit at 71 and 153. Callers pass only
        /// non-empty rows.
        /// </summary>
        private void CentreButtons(
            int top,
            Size buttonSpacing,
            System.Collections.Generic.List<SimpleButton> buttons)
        {
            // Calculate the total width of the visible.
            var totalWidth = buttons.Sum(x => x.Width) + (buttons.Count - 1) * buttonSpacing.Width;
            // Calculate the left offset.
            var left = (Width - totalWidth) / 2;

            foreach (var button in buttons)
            {
                var control = button as Control;
                control.Top = top;
                control.Left = left;
                // Each following button starts one gap after the previous button's right edge.
                left = (control.Right + buttonSpacing.Width);
            }
        }

        protected override void OnLayout(
            LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Design sizes go through DpiScalingUtils with this control's scale factor, so icon
            // size, gaps and button minimums follow display scaling.
            var scale = DpiScalingUtils.GetScaleFactor(this);
            var size = DpiScalingUtils.Scale(new Size(150, 150), scale);
            var buttonGap = DpiScalingUtils.Scale(new Size(7, 0), scale);
            var textGap = DpiScalingUtils.Scale(new Size(0, 5), scale);
            var buttonSize = DpiScalingUtils.Scale(new Size(75, 23), scale);

            // Every button gets the scaled minimum size, so the widths read by the row wrapping
            // below are at least that size.
            foreach (var obj in Controls)
            {
                if (obj is SimpleButton button)
                {
                    button.MinimumSize = buttonSize;
                }
            }

            // The icon is centred horizontally, and its top sits at a fifth of the height; for
            // example, a 400-high control puts it at y 80.
            statusIcon.Location = new Point((Width - size.Width) / 2, (int)(Height * 0.2f));
            // A new scaled bitmap is made on each layout pass.
            statusIcon.ImageOptions.Image = GetScaledStatusIconImage(currentImage, size);

            statusHeading.Top = statusIcon.Bottom + textGap.Height;
            statusHeading.Width = Width;
            statusHeading.Left = 0;

            statusText.Top = statusHeading.Bottom + textGap.Height;
            statusText.Width = (int)(Width * 0.8f);
            // The text takes the middle 80% of the width, starting at 10%.
            statusText.Left = (int)(Width * 0.1f);

            // The order of this array is the on-screen order of buttons, left to right and then
            // row by row.
            var visibleButtons = (new[] { buyNowButton, enterKeyButton, switchToFreeButton,
                copyErrorDetailsButton, saveAsButton, retryButton, cancelButton })
                .Where(x => x.Visible).ToArray();

            var usedWidth = 0;
            var top = statusText.Bottom + textGap.Height * 4;
            var layoutButtons = new System.Collections.Generic.List<SimpleButton>();
            foreach (var button in visibleButtons)
            {
                // Greedy wrapping: a button joins the row while the used width plus its own stays
                // under the control width. Otherwise the row so far is centred and a new row
                // starts. Example: width 200, buttons 75 wide, gap 7: the first fits (used 82),
                // the second fits (157 < 200, used 164), the third gives 239 and starts a new row.
                if ((usedWidth + button.Width) < Width)
                {
                    layoutButtons.Add(button);
                    usedWidth += button.Width + buttonGap.Width;
                }
                else
                {
                    // A button reaching here with an empty row has nothing to flush, so it simply
                    // starts a row alone.
                    if (layoutButtons.Any())
                    {
                        CentreButtons(top, buttonGap, layoutButtons);
                        // The next row goes two text gaps below the row just placed.
                        top = layoutButtons[0].Bottom + textGap.Height * 2;
                    }

                    layoutButtons.Clear();
                    layoutButtons.Add(button);
                    usedWidth = button.Width;
                }
            }

            // Places the last row, which the loop leaves unplaced.
            if (layoutButtons.Any())
            {
                CentreButtons(top, buttonGap, layoutButtons);
            }
        }

        /// <summary>
        /// Stretches the image into a new bitmap of the requested size using high-quality bicubic
        /// interpolation. The bitmap returned by the previous call is disposed first, so an earlier
        /// result must not be kept.
        /// </summary>
        private Image GetScaledStatusIconImage(Image image, Size size)
        {
            if (cachedImage != null)
            {
                cachedImage.Dispose();
            }

            cachedImage = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(cachedImage))
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }

            return cachedImage;
        }

        private void buyNowButton_Click(
            object sender,
            EventArgs e)
        {
            AddIn.OnWebLinkRequested(WebLink.BuyNow);
        }

        /// <summary>
        /// Builds plain-text diagnostics: the version and presentation path, then ErrorString for
        /// the Error status or the sync client's product version otherwise. It copies them to the
        /// clipboard and confirms with a message box.
        /// </summary>
        private void copyErrorDetailsButton_Click(
            object sender,
            EventArgs e)
        {
            var slidewiseVersion = AddIn.VersionNumber;
            // Kept when the active presentation cannot be read.
            var filename = @"*unknown*";
            try
            {
                filename = AddIn.Application.ActivePresentation.FullName;

            }
            catch (Exception)
            {
                // Do nothing. Either the presentation or the application may not be available.
            }

            var detail = "Slidewise version: " + slidewiseVersion + "\r\nFull name: " + filename + "\r\n";
            if (SlidewiseStatus.Error == cachedStatus)
            {
                detail += ErrorString;
            }
            else
            {
                // Attempt to get the OneDrive sync client version.
                var oneDriveClientVersion = @"*unknown*";
                try
                {
                    // If the executable lookup throws, the version line is left out of the text.
                    var path = Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.LocalApplicationData),
                        "Microsoft", "OneDrive", "OneDrive.exe");
                    var versionInfo = FileVersionInfo.GetVersionInfo(path);
                    oneDriveClientVersion = versionInfo.ProductVersion;
                    detail += "OneDrive client version: " + oneDriveClientVersion;
                }
                catch (Exception)
                {
                    // Do nothing. We can't be sure this file exists, but if it does, we need its information.
                }
            }

            Clipboard.SetText(detail);
            MessageBox.Show(this, Resources.ErrorCopiedToClipboardMessage,
                Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void enterKeyButton_Click(
            object sender,
            EventArgs e)
        {
            AddIn.ShowRegistrationDialog(null);
        }

        /// <summary>
        /// Links in the HTML-enabled status text are forwarded unchanged to the add-in.
        /// </summary>
        private void statusText_HyperlinkClick(
            object sender,
            HyperlinkClickEventArgs e)
        {
            AddIn.OnWebLinkRequested(e.Link);
        }

        private void saveAsButton_Click(
            object sender,
            EventArgs e)
        {
            AddIn.OnSaveAsRequested();
        }

        private void retryButton_Click(
            object sender,
            EventArgs e)
        {
            AddIn.Reload();
        }

        private void cancelButton_Click(
            object sender,
            EventArgs e)
        {
            // Hides the task pane without the thinking animation.
            AddIn.ShowOrHideTaskPane(ThinkingAnimation.DoNotShow);
        }

        private void switchToFreeButton_Click(
            object sender,
            EventArgs e)
        {
            AddIn.SwitchToFreeMode();
        }

        /// <summary>
        /// The cached icon bitmap is disposed inside the same check as the designer components.
        /// </summary>
        protected override void Dispose(
            bool disposing)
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
        /// Creates the labels and buttons, applies their resource settings and click handlers, and
        /// adds them to Controls; statusText allows HTML so that its links raise HyperlinkClick.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalStatusControl));
            saveAsButton = new SimpleButton();
            enterKeyButton = new SimpleButton();
            copyErrorDetailsButton = new SimpleButton();
            buyNowButton = new SimpleButton();
            statusText = new LabelControl();
            statusHeading = new LabelControl();
            statusIcon = new LabelControl();
            retryButton = new SimpleButton();
            cancelButton = new SimpleButton();
            switchToFreeButton = new SimpleButton();
            SuspendLayout();
            //
            // saveAsButton
            //
            resources.ApplyResources(saveAsButton, "saveAsButton");
            saveAsButton.Name = "saveAsButton";
            saveAsButton.Click += new EventHandler(saveAsButton_Click);
            //
            // enterKeyButton
            //
            resources.ApplyResources(enterKeyButton, "enterKeyButton");
            enterKeyButton.Name = "enterKeyButton";
            enterKeyButton.Click += new EventHandler(enterKeyButton_Click);
            //
            // copyErrorDetailsButton
            //
            resources.ApplyResources(copyErrorDetailsButton, "copyErrorDetailsButton");
            copyErrorDetailsButton.Name = "copyErrorDetailsButton";
            copyErrorDetailsButton.Click += new EventHandler(copyErrorDetailsButton_Click);
            //
            // buyNowButton
            //
            resources.ApplyResources(buyNowButton, "buyNowButton");
            buyNowButton.Name = "buyNowButton";
            buyNowButton.Click += new EventHandler(buyNowButton_Click);
            //
            // statusText
            //
            statusText.AllowHtmlString = true;
            resources.ApplyResources(statusText, "statusText");
            statusText.Appearance.Options.UseFont = true;
            statusText.Appearance.Options.UseTextOptions = true;
            statusText.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            statusText.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            statusText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            statusText.Name = "statusText";
            statusText.HyperlinkClick += new HyperlinkClickEventHandler(statusText_HyperlinkClick);
            //
            // statusHeading
            //
            resources.ApplyResources(statusHeading, "statusHeading");
            statusHeading.Appearance.Font = (Font)resources.GetObject("statusHeading.Appearance.Font");
            statusHeading.Appearance.Options.UseFont = true;
            statusHeading.Appearance.Options.UseTextOptions = true;
            statusHeading.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            statusHeading.Name = "statusHeading";
            //
            // statusIcon
            //
            resources.ApplyResources(statusIcon, "statusIcon");
            statusIcon.ImageOptions.Image = Resources.StatusBlank;
            statusIcon.Name = "statusIcon";
            //
            // retryButton
            //
            resources.ApplyResources(retryButton, "retryButton");
            retryButton.Name = "retryButton";
            retryButton.Click += new EventHandler(retryButton_Click);
            //
            // cancelButton
            //
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.Name = "cancelButton";
            cancelButton.Click += new EventHandler(cancelButton_Click);
            //
            // switchToFreeButton
            //
            resources.ApplyResources(switchToFreeButton, "switchToFreeButton");
            switchToFreeButton.Name = "switchToFreeButton";
            switchToFreeButton.Click += new EventHandler(switchToFreeButton_Click);
            //
            // GlobalStatusControl
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(statusIcon);
            Controls.Add(statusHeading);
            Controls.Add(statusText);
            Controls.Add(saveAsButton);
            Controls.Add(enterKeyButton);
            Controls.Add(copyErrorDetailsButton);
            Controls.Add(buyNowButton);
            Controls.Add(retryButton);
            Controls.Add(cancelButton);
            Controls.Add(switchToFreeButton);
            Name = "GlobalStatusControl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
