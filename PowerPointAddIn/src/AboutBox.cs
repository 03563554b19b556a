/*
 * Shows the add-in's licence state (free, active trial, expired trial, expired subscription,
 * registered or subscribed) and offers the actions that change it. The constructor wires the
 * buttons and fills the text once through ShowStatus. The enter-key and switch-to-free handlers
 * pass the work to the ThisAddIn instance, then call ShowStatus again so the heading, body text
 * and buttons match the new state. Buy-now clicks and hyperlinks in the body text go to the add-in
 * as web link requests.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace PowerPointAddIn
{
	/// <summary>
	/// The source code that provides all the logic for the application's "About" dialog.
	/// </summary>
	/// <remarks>
	/// In Visual Studio this code appears as an additional source code .cs file, named AboutBox.cs,
	/// linked to a form layout file that appears as AboutBox.Designer.cs.
	/// </remarks>
	internal partial class AboutBox : XtraForm
	{
		private readonly ThisAddIn addin;

		public AboutBox(ThisAddIn addin)
		{
			this.addin = addin;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Icon = Properties.Resources.SlidewiseIcon;

			// Must run before the Click handlers are attached and before ShowStatus, because it
			// creates the buttons, labels and layout items they use.
			InitializeComponent();

			this.buyNowButton.Click += BuyNowButton_Click;
			this.enterKeyButton.Click += EnterKeyButton_Click;

			this.ShowStatus();

			this.labelControl2.ForeColor = GlobalStyles.GreyColour;
		}

		private void EnterKeyButton_Click(object sender, EventArgs e)
		{
			// The dialog is owned by this form. Status is refreshed afterwards whatever the user
			// did in it.
			this.addin.ShowRegistrationDialog(this);

			this.ShowStatus();
		}

		private void BuyNowButton_Click(object sender, EventArgs e)
		{
			this.addin.OnWebLinkRequested(WebLink.BuyNow);
		}

		private void SwitchToFreeButton_Click(object sender, EventArgs e)
		{
			this.addin.SwitchToFreeMode();

			this.ShowStatus();
		}

		#region Public properties and methods

		private void showLicenceButton_Click(object sender, EventArgs e)
		{
			// The using block disposes the licence form once its modal dialog closes.
			using (LicenceAgreementForm f = new LicenceAgreementForm())
			{
				f.ShowDialog(this);
			}
		}

		public string Version
		{
			set
			{
				this.versionLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AboutVersionLabelFormat, value);
				// dx is how much wider the label must be to fit its text. Widening by dx and
				// moving left by dx keeps the right edge fixed. For example, a best width of 120
				// and a current width of 100 give dx = 20, so the label grows to 120 and shifts 20
				// left. A shorter text gives a negative dx, so the label narrows and moves right.
				int dx = this.versionLabel.CalcBestSize().Width - this.versionLabel.Width;
				this.versionLabel.Width += dx;
				this.versionLabel.Left -= dx;
			}
		}

		#endregion

		private void ShowStatus()
		{
			DevExpress.XtraLayout.Utils.LayoutVisibility visible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			DevExpress.XtraLayout.Utils.LayoutVisibility notVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			TrialAndRegistration status = this.addin.TrialAndRegistration;

			// Branch order decides overlaps. A status that is in trial mode and also expired skips
			// the third branch and reaches the fourth. Anything not caught by the first four is
			// treated as registered.
			if (status.IsFreeMode)
			{
				this.headingLabel.Text = Properties.Resources.AboutHeadingFreeMode;
				this.bodyLabel.Text = Properties.Resources.AboutBodyFreeMode;
			}
			else if (status.IsSubscriptionExpired)
			{
				this.headingLabel.Text = Properties.Resources.StatusAndAboutHeadingSubscriptionExpired;
				this.bodyLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AboutBodySubscriptionExpiredFormat, status.ExpiryDateString);
			}
			else if ((status.IsTrialMode) && (!status.IsTrialExpired))
			{
				this.headingLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AboutHeadingTrialFormat, status.TrialDaysRemaining);
				this.bodyLabel.Text = Properties.Resources.AboutBodyTrial;
			}
			else if (status.IsTrialExpired)
			{
				this.headingLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.StatusAndAboutHeadingTrialExpired, 30);
				this.bodyLabel.Text = Properties.Resources.AboutBodyTrialExpired;
			}
			else // registered user or subscriber
			{
				this.headingLabel.Text = Properties.Resources.AboutHeadingRegistered;
				if (status.IsSubscription)
				{
					this.bodyLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AboutBodySubscribedFormat, status.RegisteredName, status.ExpiryDateString);
				}
				else
				{
					this.bodyLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AboutBodyRegisteredFormat, status.RegisteredName);
				}
			}

			// Each spacer is hidden together with its button, so a hidden button leaves no fixed
			// 7-pixel gap in the row.
			this.buyNowButtonLayoutItem.Visibility = this.spaceRightOfBuyNowButton.Visibility = (status.IsBuyNowAvailable ? visible : notVisible);
			this.enterKeyButtonLayoutItem.Visibility = this.spaceRightOfEnterKeyButton.Visibility = (status.IsEnterKeyAvailable ? visible : notVisible);
			this.switchToFreeButtonLayoutItem.Visibility = (status.IsFreeModeAvailable ? visible : notVisible);

			this.labelControl2.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.CopyrightNoticeFormat, this.addin.CopyrightNotice);

			DpiScalingUtils.ScaleLayoutForDpi(this, this.layoutControl1);
		}

		private void bodyLabel_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			this.addin.OnWebLinkRequested(e.Link);
		}
	}
}
