/*
 * Gives add-in features one place to reach host-supplied data and shared services. Most properties
 * forward to the IAddInServiceHost, while the constructor builds the service objects once. It also
 * shows the product's dialogs through OwnerWindow and tells the host, via
 * OnRegistrationStatusChanged, when registration or free mode changes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Valmeria.CloudFiles;
using Valmeria.SharedAddIn.Properties;

namespace Valmeria.SharedAddIn
{
	public class AddInServices
	{
		private IAddInServiceHost host;

		public string AboutBodyTrialExpired => host.AboutBodyTrialExpired;

		public string ActiveDocumentFullName => host.ActiveDocumentFullName;

		public CloudFileMapper CloudFileMapper { get; }

		public string CopyrightNotice => host.CopyrightNotice;

		public string LicenceAgreementRtf => host.LicenceAgreementRtf;

		public IOfficeRibbon OfficeRibbon => host.OfficeRibbon;

		public OwnerWindow OwnerWindow { get; }

		public Icon ProductIcon => host.ProductIcon;

		public Bitmap ProductLogo => host.ProductLogo;

		public string ProductName => host.ProductName;

		internal string ProductId => host.ProductId;

		public ISharedSettings SharedSettings => host.SharedSettings;

		public TrialAndRegistration TrialAndRegistration { get; }

		public TrialPeriod TrialPeriod { get; }

		public UpdateCheckerService UpdateCheckerService { get; }

		public string VersionNumber { get; }

		public WebLinkService WebLinkService { get; }

		internal string WebLinkLanguagePrefix => host.WebLinkLanguagePrefix;

		/// <summary>Initializes a new instance of the <see cref="AddInServices"/>.</summary>
		public AddInServices(IAddInServiceHost host, string versionNumber)
		{
			this.host = host;
			VersionNumber = versionNumber;
			CloudFileMapper = new CloudFileMapper();
			OwnerWindow = new OwnerWindow(host);
			// TrialPeriod must exist before TrialAndRegistration, which is given it.
			TrialPeriod = new TrialPeriod(host.PersistSettings, host.TrialPeriodProduct);
			var majorVersionNumber = int.Parse(VersionNumber.Substring(0, VersionNumber.IndexOf('.')),
				CultureInfo.InvariantCulture);
			TrialAndRegistration = new TrialAndRegistration(host.PersistSettings, TrialPeriod, majorVersionNumber,
				host.LicensingProductDescriptor, host.IsFreeModeSupported);
			// These two receive this instance and are built last, when every other property is
			// already set.
			UpdateCheckerService = new UpdateCheckerService(this, host.UpdateCheckerProduct, host.SharedSettings);
			WebLinkService = new WebLinkService(this);
		}

		/// <summary>
		/// Determines whether the subscription or trial period has expired, and, if so,
		/// updates the products status accordingly.
		/// </summary>
		public AddInStatus HandleTrialStatus(AddInStatus status)
		{
			// Subscription expiry is checked first, so it wins when both have expired; otherwise
			// the given status is returned unchanged.
			if (TrialAndRegistration.IsSubscriptionExpired)
				return AddInStatus.SubscriptionExpired;

			if (TrialAndRegistration.IsTrialExpired)
				return AddInStatus.TrialExpired;

			return status;
		}

		/// <summary>Hides the task pane, if it is visible.</summary>
		public void HideTaskPane()
		{
			host.HideTaskPane();
		}

		public void ReanalyseActiveDocument()
		{
			host.ReanalyseActiveDocument();
		}

		/// <summary>Opens the About box.</summary>
		public void ShowAboutBox()
		{
			using (var aboutBox = new AboutBox(this))
			{
				aboutBox.Version = FormatVersionNumber(VersionNumber);
				OwnerWindow.ShowDialog(aboutBox, null);
			}
		}

		private static string FormatVersionNumber(string versionNumber)
		{
			return versionNumber.Substring(0, versionNumber.LastIndexOf('.'));
		}

		/// <summary>Displays the licence agreement dialogue.</summary>
		public void ShowLicenceAgreement(IWin32Window owner)
		{
			using (var licenseAgreementForm = new LicenceAgreementForm(this))
				licenseAgreementForm.ShowDialog(owner);
		}

		/// <summary>Displays the registration dialogue.</summary>
		public void ShowRegistrationDialog(IWin32Window owner = null)
		{
			using (var registrationForm = new RegistrationForm(this))
			{
				var result = OwnerWindow.ShowDialog(registrationForm, owner);
				// The host is told only when the dialog ends with OK.
				if (DialogResult.OK == result)
					host.OnRegistrationStatusChanged();
			}
		}

		public void ShowSaveAsDialog()
		{
			var fileDialog = host.GetFileDialog(MsoFileDialogType.msoFileDialogSaveAs);
			fileDialog.AllowMultiSelect = false;
			fileDialog.FilterIndex = 1;
			fileDialog.ButtonName = Resources.SaveAsDialogButtonName;
			fileDialog.Title = Resources.SaveAsDialogTitle;
			// Office's FileDialog.Show returns -1 when the user presses the action button; Execute
			// then carries out the save.
			if (-1 == fileDialog.Show())
				fileDialog.Execute();
		}

		/// <summary>
		/// Switches the application to free mode, so that only a limited number of functions are
		/// available.
		/// </summary>
		public void SwitchToFreeMode()
		{
			TrialAndRegistration.SwitchToFreeMode();
			// The host is notified after the state has changed, so it sees free mode.
			host.OnRegistrationStatusChanged();
		}

		public void RunWithWaitAnimation(Action blockingWork)
		{
			var hwnd = new IntPtr(host.GetOwnerWindowHwnd());
			using (var waitAnimation = new WaitAnimationHost(this, hwnd))
			{
				// The animation runs while the work executes synchronously on the caller's thread,
				// and the using block disposes it even if the work throws.
				waitAnimation.Start();
				blockingWork();
			}
		}

		/// <summary>
		/// Wait for a task to complete, with visual feedback, which can be used to cancel the
		/// task.
		/// </summary>
		public T WaitWithFeedback<T>(Task<T> task, Control owner, Rectangle screenBounds,
			Action afterShownAction)
		{
			// Forces a full garbage collection and waits for finalizers before the wait dialog is
			// shown.
			GC.Collect();
			GC.WaitForPendingFinalizers();

			using (var dlg = new WaitDialog(ProductName))
				OwnerWindow.WithNativeWindow(
					window => dlg.ShowAndWait(task, window, screenBounds, afterShownAction), owner);

			// Read after the dialog closes; Result blocks if the task is still running and
			// rethrows a failure wrapped in an AggregateException.
			return task.Result;
		}
	}
}
