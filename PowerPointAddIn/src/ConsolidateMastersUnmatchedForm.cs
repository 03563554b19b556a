/*
 * Modal dialog whose result carries the user's choice: Yes from the copy button, No from the skip
 * button, Cancel from the cancel button or Escape. A hyperlink in the info label raises ShowReport
 * without closing the dialog.
 */
using DevExpress.Utils;
using Valmeria.SharedAddIn;
using System;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    internal partial class ConsolidateMastersUnmatchedForm : DevExpress.XtraEditors.XtraForm
    {
        ThisAddIn addIn;
        /// <summary>
        /// Subscribers handle this while the dialog stays open.
        /// </summary>
        public event EventHandler ShowReport;

        public ConsolidateMastersUnmatchedForm(ThisAddIn addIn)
        {
            this.addIn = addIn;
            this.StartPosition = FormStartPosition.CenterParent;
            Icon = global::PowerPointAddIn.Properties.Resources.SlidewiseIcon;

            InitializeComponent();
            // Must follow InitializeComponent, because layoutControl1 does not exist before it
            // runs.
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        private void helpLink_Click(object sender, EventArgs e)
        {
            addIn.AddInServices.WebLinkService.OpenWebLink(WebLink.FindSimilar);
        }

        private void topInfoLabel_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            ShowReport?.Invoke(this, new EventArgs());
        }

        private void chooseCopyButton_Click(object sender, EventArgs e)
        {
            // Use copy = "yes" to indicate clags we want to copy.
            DialogResult = DialogResult.Yes;
            // Closing a modal dialog hands the DialogResult set above back to the caller of
            // ShowDialog.
            Close();
        }

        private void chooseSkipButton_Click(object sender, EventArgs e)
        {
            // Use skip = "no" to indicate clags we want to skip.
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
