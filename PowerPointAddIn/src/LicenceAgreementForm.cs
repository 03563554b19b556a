/*
 * A dialog that shows the licence agreement as read-only rich text, with one close button. The
 * constructor builds the layout and replaces the text box content with the RTF resource. It then
 * scrolls back to the start, focuses the close button, applies DPI scaling to the layout and
 * centres the dialog on its parent.
 */
using System.Drawing;
using System.Windows.Forms;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    /// <summary>
    /// A dialog showing the licence agreement.
    /// </summary>
    public class LicenceAgreementForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private RichTextBox licenceText;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem licenceTextLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem closeButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenceAgreementForm"/> class.
        /// </summary>
        public LicenceAgreementForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            Icon = Resources.SlidewiseIcon;

            InitializeComponent();
            // Assigning SelectedRtf over a full selection replaces all content; the caret is then
            // moved and scrolled back to the top so nothing is left selected.
            licenceText.SelectAll();
            licenceText.SelectedRtf = Resources.LicenceAgreement;
            licenceText.Select(0, 0);
            licenceText.ScrollToCaret();
            ActiveControl = closeButton;
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
            CenterToParent();
            // Read-only rich text boxes otherwise take the system control colour, so the highlight
            // colour is set here.
            licenceText.BackColor = GlobalStyles.PaintHighColour;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Form"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// closeButton returns OK and serves as both AcceptButton and CancelButton, so Enter and
        /// Escape each close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenceAgreementForm));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            closeButton = new DevExpress.XtraEditors.SimpleButton();
            licenceText = new RichTextBox();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            licenceTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            closeButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)licenceTextLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeButtonLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.AllowCustomization = false;
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Controls.Add(closeButton);
            layoutControl1.Controls.Add(licenceText);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(672, 180, 650, 400);
            layoutControl1.Root = Root;
            //
            // closeButton
            //
            resources.ApplyResources(closeButton, "closeButton");
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Name = "closeButton";
            closeButton.StyleController = layoutControl1;
            //
            // licenceText
            //
            resources.ApplyResources(licenceText, "licenceText");
            licenceText.BorderStyle = BorderStyle.FixedSingle;
            licenceText.Name = "licenceText";
            licenceText.ReadOnly = true;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                licenceTextLayoutItem,
                closeButtonLayoutItem,
                emptySpaceItem2});
            Root.Name = "Root";
            Root.Size = new Size(624, 441);
            Root.TextVisible = false;
            //
            // licenceTextLayoutItem
            //
            licenceTextLayoutItem.Control = licenceText;
            licenceTextLayoutItem.Location = new Point(0, 0);
            licenceTextLayoutItem.MinSize = new Size(480, 300);
            licenceTextLayoutItem.Name = "licenceTextLayoutItem";
            licenceTextLayoutItem.Size = new Size(604, 395);
            licenceTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            licenceTextLayoutItem.TextSize = new Size(0, 0);
            licenceTextLayoutItem.TextVisible = false;
            //
            // closeButtonLayoutItem
            //
            closeButtonLayoutItem.Control = closeButton;
            closeButtonLayoutItem.Location = new Point(529, 395);
            closeButtonLayoutItem.MaxSize = new Size(75, 26);
            closeButtonLayoutItem.MinSize = new Size(75, 26);
            closeButtonLayoutItem.Name = "closeButtonLayoutItem";
            closeButtonLayoutItem.Size = new Size(75, 26);
            closeButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            closeButtonLayoutItem.TextSize = new Size(0, 0);
            closeButtonLayoutItem.TextVisible = false;
            //
            // emptySpaceItem2
            //
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 395);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(529, 26);
            emptySpaceItem2.TextSize = new Size(0, 0);
            //
            // LicenceAgreementForm
            //
            AcceptButton = closeButton;
            Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            Controls.Add(layoutControl1);
            Name = "LicenceAgreementForm";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)licenceTextLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeButtonLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
