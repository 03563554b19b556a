/*
 * Shows a fixed dialog titled with the add-in's product name. OK returns DialogResult.OK through
 * okButton_Click, and the cancel button returns Cancel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn
{
    public partial class UpdateNotificationForm : DevExpress.XtraEditors.XtraForm
    {
        private AddInServices addin;

        public UpdateNotificationForm(AddInServices addin)
        {
            this.addin = addin;
            StartPosition = FormStartPosition.CenterParent;
            Icon = addin.ProductIcon;
            InitializeComponent();
            Text = addin.ProductName;
            // Must follow InitializeComponent, which loads the heading's resource text. That text
            // is used as a format template, and any {0} in it receives the product name.
            headingLabel.Text = string.Format(CultureInfo.CurrentCulture, headingLabel.Text, addin.ProductName);
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
