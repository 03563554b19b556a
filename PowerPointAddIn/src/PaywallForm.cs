using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Valmeria.SlidewiseCore;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
	/// <summary>
	/// Dialog shown when a feature is behind the paywall.
	/// </summary>
	public partial class PaywallForm : XtraForm
    {

        ThisAddIn addin;

        public PaywallForm(ThisAddIn addin)
        {
            // Position over the parent
            StartPosition = FormStartPosition.CenterParent;

            // Setting Icon before InitializeComponent lets the designer resources override it if
            // they also set an icon.
            Icon = Properties.Resources.SlidewiseIcon;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Load the texts from resources
            headingLabel.Text = Properties.Resources.PaywallTitle;
            // The body text is HTML; the designer enables AllowHtmlString so its links raise
            // HyperlinkClick.
            bodyLabel.Text = Properties.Resources.PaywallBody;

            // Use the shared highlight background colour
            layoutControl1.BackColor = GlobalStyles.PaintHighColour;

            // Scale the layout for the current DPI
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);

            // Centre again after DPI scaling, since scaling can change the form size after the
            // first positioning.
            CenterToParent();

            this.addin = addin;
        }
        private void bodyLabel_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // Opening goes through the add-in's web link service; addin is only assigned at the
            // end of the constructor, before any click can occur.
            addin.AddInServices.WebLinkService.OpenWebLink(e.Link);
        }
    }
}
