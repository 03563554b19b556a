/*
 * Builds a confirmation dialog whose OK and Cancel buttons close it with a dialog result, and
 * exposes the checkbox state.
 */
using System.Windows.Forms;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
	public partial class ConfirmReopenForm : DevExpress.XtraEditors.XtraForm
	{
		public ConfirmReopenForm()
		{
			StartPosition = FormStartPosition.CenterParent;
			Icon = Properties.Resources.SlidewiseIcon;

			InitializeComponent();

			ActiveControl = okButton;

			// Runs after InitializeComponent, once the layout control exists to scale.
			DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);

			CenterToParent();
		}

		public bool DontAskAgainChecked => dontAskAgainCheck.Checked;
	}
}
