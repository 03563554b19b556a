/*
 * A dialog that collects a registered name and licence key and passes them to the add-in's
 * registration service. OK stays disabled until both fields hold non-blank text. A failed
 * registration shows the hidden warning label and keeps the dialog open, and links in that label
 * open through the add-in's web link service.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Valmeria.SharedAddIn
{
    public partial class RegistrationForm : XtraForm
    {
        private AddInServices addin;

        public RegistrationForm(AddInServices addin)
        {
            this.addin = addin;

            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Icon = addin.ProductIcon;

            InitializeComponent();
            // The warning stays hidden until a registration attempt fails.
            invalidKeyLayoutItem.ContentVisible = false;

            UpdateControlStates();
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);

            string currentRegName = addin.TrialAndRegistration.RegisteredName;
            if (!string.IsNullOrEmpty(currentRegName))
            {
                registeredNameText.Text = currentRegName;
                // An existing registered name is prefilled, so focus goes straight to the key
                // field.
                licenceKeyText.Select();
            }
        }

        private void invalidKeyLabel_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            addin.WebLinkService.OpenWebLink(e.Link);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!addin.TrialAndRegistration.Register(registeredNameText.Text, licenceKeyText.Text))
            {
                invalidKeyLayoutItem.ContentVisible = true;
                // okButton carries DialogResult.OK, which would close the dialog; resetting it to
                // None keeps the dialog open so the key can be corrected.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            // Text is trimmed first, so a name of "  " counts as empty and keeps OK disabled.
            okButton.Enabled = licenceKeyText.Text.Trim().Length > 0 && registeredNameText.Text.Trim().Length > 0;
        }
    }
}
