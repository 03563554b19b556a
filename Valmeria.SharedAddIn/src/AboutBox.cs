using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn
{
    public partial class AboutBox : DevExpress.XtraEditors.XtraForm
    {
        // The Add-In services
        private AddInServices addin;

        public AboutBox(AddInServices addin)
        {
            // This must be stored before any handler can run, because every handler and ShowStatus
            // read it.
            this.addin = addin;

            // Windows doesn't seem to respect the StartPosition property set in the designer for .NET add-ins
            StartPosition = FormStartPosition.CenterParent;

            // Set the form's icon to the product icon
            Icon = addin.ProductIcon;

            // Lay out and initialise components
            InitializeComponent();

            // Populate any "{0}" placeholders in the form's caption with the product name
            // DevExpress.XtraEditors.XtraForm doesn't support TextTemplate like some DevExpress components do,
            // so use the old-fashioned format.
            if (Text.Contains("{0}")) Text = string.Format(CultureInfo.CurrentCulture, Text, addin.ProductName);

            // Populate any "{0}" placeholders in the link text in the free trial mode with the product name
            extendTrialLink.Text = string.Format(CultureInfo.CurrentCulture, extendTrialLink.Text, addin.ProductName);

            // Display the product logo
            labelControl1.ImageOptions.Image = addin.ProductLogo;

            // Wire up the Buy Now and Enter Your Key buttons
            buyNowButton.Click += new EventHandler(BuyNowButton_Click);
            // Buy Now and Enter Key are wired here, while the other handlers are wired in the
            // designer file. Both sets are needed for all actions to respond.
            enterKeyButton.Click += new EventHandler(EnterKeyButton_Click);

            // Grey the copyright notice
            labelControl2.ForeColor = GlobalStyles.GreyColour;
        }

        // Triggered when the user clicks the Enter Your Key button
        private void EnterKeyButton_Click(object sender, EventArgs e)
        {
            addin.ShowRegistrationDialog(this);
            // The dialog may have changed the licence, so the status area is rebuilt to show or
            // hide the right buttons.
            ShowStatus();
        }

        // Triggered when the user clicks the Buy Now button
        private void BuyNowButton_Click(object sender, EventArgs e)
        {
            // Show the "Buy Now" web page
            addin.WebLinkService.OpenWebLink(WebLink.BuyNow);
        }

        // Triggered when the user clicks the "Switch to free mode" link
        private void SwitchToFreeLink_Click(object sender, EventArgs e)
        {
            addin.SwitchToFreeMode();
            // The switch changes the registration state, so the heading, the body and the visible
            // actions are recomputed.
            ShowStatus();
        }

        // Triggered when the user clicks the "Licence Agreement" button
        private void showLicenceButton_Click(object sender, EventArgs e)
        {
            addin.ShowLicenceAgreement(this);
        }

        // Populate the version label
        public string Version
        {
            set
            {
                // Only this setter fills the version label, and ShowStatus never touches it.
                // Callers set Version after construction, and every later set re-measures the
                // label.
                versionLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutVersionLabelFormat,
                    value);

                // Measure the potential width of the label to accommodate the new text and
                // widen the label (and shift it left) if necessary.
                int difference = versionLabel.CalcBestSize().Width - versionLabel.Width;
                // Keeping Left + Width constant pins the right edge. With a best width of 120 and
                // a current width of 80, the difference is 40, so the label grows to 120 and moves
                // 40 left. A negative difference shrinks the label and moves it right.
                versionLabel.Width += difference;
                versionLabel.Left -= difference;
            }
        }

        // Update the form according to the current registration status
        private void ShowStatus()
        {
            // Layout items are hidden through their Visibility, so the spacer next to each one can
            // collapse with it.
            DevExpress.XtraLayout.Utils.LayoutVisibility visible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            DevExpress.XtraLayout.Utils.LayoutVisibility invisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Read once, so every branch below sees the same registration object.
            TrialAndRegistration registration = addin.TrialAndRegistration;

            // This stays false in every state except trial expired, so the extend-trial link is
            // hidden by default.
            bool showSwitchToFreeLink = false;


            // Evaluate whether a Japanese culture or UI culture is in use
            bool inMainlandChina = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("ja",
                    StringComparison.InvariantCultureIgnoreCase)
                || CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals("ja",
                    StringComparison.InvariantCultureIgnoreCase);


            // Show the appropriate status and heading
            if (registration.IsFreeMode)
            {
                // Free mode
                headingLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutHeadingFreeMode,
                    addin.ProductName);
                // Free mode is checked first, so it wins even if the registration also reports
                // expiry or trial flags.
                bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutBodyFreeMode,
                    addin.ProductName);
            }
            else if (registration.IsSubscriptionExpired)
            {
                // Subscription expired
                headingLabel.Text = Properties.Resources.StatusAndAboutHeadingSubscriptionExpired;
                // This branch is tested before the trial branches, so an expired subscription
                // takes precedence over any trial flags.
                bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutBodySubscriptionExpiredFormat,
                    registration.ExpiryDateString);
            }
            else if (registration.IsTrialMode && !registration.IsTrialExpired)
            {
                // Trial mode
                headingLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutHeadingTrialFormat,
                    registration.TrialDaysRemaining);
                // This branch is reached only while the trial is running. An expired trial falls
                // through to the next branch even if IsTrialMode is still set.
                bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutBodyTrial,
                    addin.ProductName);
            }
            else if (registration.IsTrialExpired)
            {
                // Trial expired
                int trialDays = 30;
                // The trial length comes from this local value, not from the registration, and
                // feeds both the heading and the body text.
                headingLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.StatusAndAboutHeadingTrialExpired,
                    trialDays);
                // The body format for this state comes from the add-in services rather than the
                // resource file, so each product can supply its own wording.
                bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    addin.AboutBodyTrialExpired,
                    trialDays);

                // This is the only state that sets this flag, and the flag drives the "Extend
                // Trial" link, not the switch-to-free link, whose visibility comes from
                // IsFreeModeAvailable.
                showSwitchToFreeLink = true;
            }
            else
            {
                // Registered
                headingLabel.Text = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.AboutHeadingRegistered,
                    addin.ProductName);
                // Registered covers everything not caught above. Subscriptions also show the
                // expiry date, and other licences show only the name.
                if (registration.IsSubscription)
                {
                    bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.AboutBodySubscribedFormat,
                        registration.RegisteredName,
                        registration.ExpiryDateString);
                }
                else
                {
                    bodyLabel.Text = string.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.AboutBodyRegisteredFormat,
                        registration.RegisteredName);
                }
            }


            // Show/hide the buy now button
            buyNowButtonLayoutItem.Visibility = spaceRightOfBuyNowButton.Visibility =
                registration.IsBuyNowAvailable ? visible : invisible;
            // Show/hide the key entry button
            enterKeyButtonLayoutItem.Visibility = spaceRightOfEnterKeyButton.Visibility =
                registration.IsEnterKeyAvailable ? visible : invisible;
            // Show/hide the "Switch to free mode" link
            switchToFreeLinkLayoutItem.Visibility = spaceAboveSwitchToFreeLink.Visibility =
                registration.IsFreeModeAvailable ? visible : invisible;
            // Show/hide the "Extend Trial" link
            extendTrialLinkLayoutItem.Visibility = spaceAboveExtendTrialLink.Visibility =
                (showSwitchToFreeLink && !inMainlandChina)
                    ? visible : invisible;


            // Show the copyright notice
            labelControl2.Text = string.Format(CultureInfo.CurrentCulture,
                Properties.Resources.CopyrightNoticeFormat,
                addin.CopyrightNotice);


            // Scale the form for the user's DPI
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        // Called whenever the form loads
        protected override void OnLoad(EventArgs e)
        {
            // Load handlers run first, and the status is filled afterwards so it overrides any
            // designer text.
            base.OnLoad(e);

            // Show the registration status
            ShowStatus();
        }

        // Called when the purchase links are clicked
        private void bodyLabel_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // The body text is HTML, so each link in it carries its own target, which is passed
            // straight to the web link service.
            addin.WebLinkService.OpenWebLink(e.Link);
        }

        // Called when the "Extend Trial" link is clicked
        private void extendTrialLink_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            addin.WebLinkService.OpenWebLink(e.Link);
        }
    }
}
