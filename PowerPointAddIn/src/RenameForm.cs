/*
 * Modal dialog that asks for a name. The caller sets ObjectName, and optionally ExistingNames,
 * before showing it, and Load puts the name into the text box with all of it selected. OK rejects
 * a name equal to any existing one, ignoring case under the current culture, shows a message
 * through the owner window and keeps the dialog open. Otherwise ObjectName takes the new text and
 * DialogResult becomes OK. The OK button is enabled only while the text contains non-whitespace
 * characters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Properties;
using System.Linq;

namespace PowerPointAddIn
{

    public partial class RenameForm : DevExpress.XtraEditors.XtraForm
    {
        #region constructor

        public RenameForm(OwnerWindow ownerWindow, string caption, string label = null)
        {
            this.ownerWindow = ownerWindow;

            StartPosition = FormStartPosition.CenterParent;
            Icon = Resources.SlidewiseIcon;

            InitializeComponent();

            // Set after InitializeComponent, which applies the form's resources, so the caption is
            // the last value written.
            Text = caption;

            if( string.IsNullOrEmpty(label) )
            {
                // With no label, the label is hidden and the OK button shows the text from
                // Resources.OK.
                nameTextLayoutItem.TextVisible = false;
                okButton.Text = Resources.OK;
            }
            else
            {
                nameTextLayoutItem.Text = label;
            }
            // Called after all texts are set.
            this.ScaleLayoutForDpi(layoutControl1);
        }

        #endregion constructor

        #region public properties

        /// <summary>Name set on OnLoad and safeguarded at OK click.</summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Names already in use list, set on OnLoad.
        /// ObjectName cannot match any of these strings case insentively, else error is displayed.
        /// If not set, there is no effect, i.e. existing names list is not used at all.
        /// </summary>
        public IEnumerable<string> ExistingNames { get; set; }

        #endregion public properties

        #region event handlers

        private void RenameForm_Load(object sender, EventArgs e)
        {
            this.nameText.Text = ObjectName;
            this.nameText.SelectAll();
            this.nameText.Focus();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var newName = this.nameText.Text;
            // The untrimmed text is compared, so " Name" does not clash with "Name".
            if (ExistingNames != null && ExistingNames.Any(existingName => existingName.Equals(newName, StringComparison.CurrentCultureIgnoreCase)) )
            {
                var msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.RenameFormNameClashError, newName);
                ownerWindow.ShowInfo(msg);
                // DialogResult is left unset, so the dialog stays open for another try.
                return;
            }

            ObjectName = newName;
            DialogResult = DialogResult.OK;
        }

        #region enable \ disable controls

        private void UpdateOkButtonState()
        {
            // Trim makes a whitespace-only name disable OK.
            this.okButton.Enabled = this.nameText.Text.Trim().Length > 0;
        }
        private void nameText_EditValueChanged(object sender, EventArgs e)
        {
            UpdateOkButtonState();
        }

        #endregion enable \ disable controls

        #endregion event handlers

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable

        #region fields 

        private OwnerWindow ownerWindow;

        #endregion fields
    }
}
