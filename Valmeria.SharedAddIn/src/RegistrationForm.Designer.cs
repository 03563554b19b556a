using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace Valmeria.SharedAddIn
{
    partial class RegistrationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.invalidKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.warningImages = new DevExpress.Utils.DPIAwareImageCollection(this.components);
            this.licenceKeyText = new DevExpress.XtraEditors.TextEdit();
            this.registeredNameText = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.registeredNameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.licenceKeyLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.invalidKeyLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonSpacer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenceKeyText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registeredNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registeredNameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenceKeyLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invalidKeyLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.invalidKeyLabel);
            this.layoutControl1.Controls.Add(this.licenceKeyText);
            this.layoutControl1.Controls.Add(this.registeredNameText);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(987, 272, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // invalidKeyLabel
            // 
            this.invalidKeyLabel.AllowHtmlString = true;
            resources.ApplyResources(this.invalidKeyLabel, "invalidKeyLabel");
            this.invalidKeyLabel.Appearance.Options.UseTextOptions = true;
            this.invalidKeyLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.invalidKeyLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.invalidKeyLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.invalidKeyLabel.ImageOptions.ImageIndex = 0;
            this.invalidKeyLabel.ImageOptions.Images = this.warningImages;
            this.invalidKeyLabel.IndentBetweenImageAndText = 8;
            this.invalidKeyLabel.Name = "invalidKeyLabel";
            this.invalidKeyLabel.StyleController = this.layoutControl1;
            this.invalidKeyLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.invalidKeyLabel_HyperlinkClick);
            // 
            // warningImages
            // 
            this.warningImages.Images.AddRange(new DevExpress.Utils.DefaultImage[] {
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(Valmeria.SharedAddIn.Properties.Resources), "Warning", "Warning"), new DevExpress.Utils.DPIAwareImage[] {
            new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(Valmeria.SharedAddIn.Properties.Resources), "Warning125", "Warning125"), 120),
            new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(Valmeria.SharedAddIn.Properties.Resources), "Warning150", "Warning150"), 144),
            new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(Valmeria.SharedAddIn.Properties.Resources), "Warning200", "Warning200"), 192)})});
            resources.ApplyResources(this.warningImages, "warningImages");
            this.warningImages.Owner = this;
            this.warningImages.Stream = ((DevExpress.Utils.DPIAwareImageCollectionStreamer)(resources.GetObject("warningImages.Stream")));
            // 
            // licenceKeyText
            // 
            resources.ApplyResources(this.licenceKeyText, "licenceKeyText");
            this.licenceKeyText.Name = "licenceKeyText";
            this.licenceKeyText.StyleController = this.layoutControl1;
            this.licenceKeyText.EditValueChanged += new System.EventHandler(this.TextEdit_EditValueChanged);
            // 
            // registeredNameText
            // 
            resources.ApplyResources(this.registeredNameText, "registeredNameText");
            this.registeredNameText.Name = "registeredNameText";
            this.registeredNameText.StyleController = this.layoutControl1;
            this.registeredNameText.EditValueChanged += new System.EventHandler(this.TextEdit_EditValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.registeredNameLayoutItem,
            this.licenceKeyLayoutItem,
            this.invalidKeyLayoutItem,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.emptySpaceItem1,
            this.buttonSpacer,
            this.marginRight,
            this.marginLeft,
            this.marginTop,
            this.marginBottom,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(424, 167);
            this.Root.TextVisible = false;
            // 
            // registeredNameLayoutItem
            // 
            this.registeredNameLayoutItem.Control = this.registeredNameText;
            this.registeredNameLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.registeredNameLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.registeredNameLayoutItem.MinSize = new System.Drawing.Size(144, 23);
            this.registeredNameLayoutItem.Name = "registeredNameLayoutItem";
            this.registeredNameLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.registeredNameLayoutItem.Size = new System.Drawing.Size(400, 23);
            this.registeredNameLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.registeredNameLayoutItem, "registeredNameLayoutItem");
            this.registeredNameLayoutItem.TextSize = new System.Drawing.Size(91, 15);
            // 
            // licenceKeyLayoutItem
            // 
            this.licenceKeyLayoutItem.Control = this.licenceKeyText;
            this.licenceKeyLayoutItem.Location = new System.Drawing.Point(11, 41);
            this.licenceKeyLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.licenceKeyLayoutItem.MinSize = new System.Drawing.Size(144, 23);
            this.licenceKeyLayoutItem.Name = "licenceKeyLayoutItem";
            this.licenceKeyLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.licenceKeyLayoutItem.Size = new System.Drawing.Size(400, 23);
            this.licenceKeyLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.licenceKeyLayoutItem, "licenceKeyLayoutItem");
            this.licenceKeyLayoutItem.TextSize = new System.Drawing.Size(91, 15);
            // 
            // invalidKeyLayoutItem
            // 
            this.invalidKeyLayoutItem.Control = this.invalidKeyLabel;
            this.invalidKeyLayoutItem.Location = new System.Drawing.Point(11, 71);
            this.invalidKeyLayoutItem.MaxSize = new System.Drawing.Size(0, 47);
            this.invalidKeyLayoutItem.MinSize = new System.Drawing.Size(400, 47);
            this.invalidKeyLayoutItem.Name = "invalidKeyLayoutItem";
            this.invalidKeyLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.invalidKeyLayoutItem.Size = new System.Drawing.Size(400, 47);
            this.invalidKeyLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.invalidKeyLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.invalidKeyLayoutItem.TextVisible = false;
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(254, 129);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(336, 129);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(11, 129);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(243, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // buttonSpacer
            // 
            this.buttonSpacer.AllowHotTrack = false;
            this.buttonSpacer.Location = new System.Drawing.Point(329, 129);
            this.buttonSpacer.MaxSize = new System.Drawing.Size(7, 1);
            this.buttonSpacer.MinSize = new System.Drawing.Size(7, 1);
            this.buttonSpacer.Name = "buttonSpacer";
            this.buttonSpacer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.buttonSpacer.Size = new System.Drawing.Size(7, 23);
            this.buttonSpacer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buttonSpacer.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(411, 11);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 11);
            this.marginRight.MinSize = new System.Drawing.Size(11, 11);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(13, 141);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 11);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 11);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 141);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(11, 11);
            this.marginTop.MinSize = new System.Drawing.Size(11, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(424, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 152);
            this.marginBottom.MaxSize = new System.Drawing.Size(11, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(11, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(424, 15);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(11, 34);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(400, 7);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(11, 64);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(400, 7);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(11, 118);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(11, 11);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(11, 11);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem4.Size = new System.Drawing.Size(400, 11);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.okButton;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenceKeyText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registeredNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registeredNameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenceKeyLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invalidKeyLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit licenceKeyText;
        private DevExpress.XtraEditors.TextEdit registeredNameText;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraLayout.LayoutControlItem registeredNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem licenceKeyLayoutItem;
        private DevExpress.XtraEditors.LabelControl invalidKeyLabel;
        private LayoutControlItem invalidKeyLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.Utils.DPIAwareImageCollection warningImages;
        private DevExpress.XtraLayout.EmptySpaceItem buttonSpacer;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    }
}
