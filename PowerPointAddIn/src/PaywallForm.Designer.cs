namespace PowerPointAddIn {
    partial class PaywallForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaywallForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.bodyLabel = new DevExpress.XtraEditors.LabelControl();
            this.headingLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.headingLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bodyLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceLeftOfButton = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveButton = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBelowHeading = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowHeading)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.bodyLabel);
            this.layoutControl1.Controls.Add(this.headingLabel);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(885, 289, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            // 
            // bodyLabel
            // 
            this.bodyLabel.AllowHtmlString = true;
            this.bodyLabel.Appearance.Options.UseTextOptions = true;
            this.bodyLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.bodyLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.bodyLabel, "bodyLabel");
            this.bodyLabel.Name = "bodyLabel";
            this.bodyLabel.StyleController = this.layoutControl1;
            this.bodyLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.bodyLabel_HyperlinkClick);
            // 
            // headingLabel
            // 
            this.headingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("headingLabel.Appearance.Font")));
            this.headingLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.headingLabel, "headingLabel");
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.headingLabelLayoutItem,
            this.bodyLabelLayoutItem,
            this.okButtonLayoutItem,
            this.spaceLeftOfButton,
            this.marginLeft,
            this.marginTop,
            this.spaceAboveButton,
            this.marginBottom,
            this.marginRight,
            this.spaceBelowHeading});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.Root.Size = new System.Drawing.Size(380, 147);
            this.Root.TextVisible = false;
            // 
            // headingLabelLayoutItem
            // 
            this.headingLabelLayoutItem.Control = this.headingLabel;
            this.headingLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.headingLabelLayoutItem.Name = "headingLabelLayoutItem";
            this.headingLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.headingLabelLayoutItem.Size = new System.Drawing.Size(358, 20);
            this.headingLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.headingLabelLayoutItem.TextVisible = false;
            // 
            // bodyLabelLayoutItem
            // 
            this.bodyLabelLayoutItem.Control = this.bodyLabel;
            this.bodyLabelLayoutItem.Location = new System.Drawing.Point(11, 42);
            this.bodyLabelLayoutItem.MaxSize = new System.Drawing.Size(358, 60);
            this.bodyLabelLayoutItem.MinSize = new System.Drawing.Size(358, 60);
            this.bodyLabelLayoutItem.Name = "bodyLabelLayoutItem";
            this.bodyLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.bodyLabelLayoutItem.Size = new System.Drawing.Size(358, 60);
            this.bodyLabelLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.bodyLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.bodyLabelLayoutItem.TextVisible = false;
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(294, 113);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // spaceLeftOfButton
            // 
            this.spaceLeftOfButton.AllowHotTrack = false;
            this.spaceLeftOfButton.Location = new System.Drawing.Point(11, 113);
            this.spaceLeftOfButton.Name = "spaceLeftOfButton";
            this.spaceLeftOfButton.Size = new System.Drawing.Size(283, 23);
            this.spaceLeftOfButton.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 0);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Size = new System.Drawing.Size(11, 125);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(0, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Size = new System.Drawing.Size(369, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveButton
            // 
            this.spaceAboveButton.AllowHotTrack = false;
            this.spaceAboveButton.Location = new System.Drawing.Point(11, 102);
            this.spaceAboveButton.MaxSize = new System.Drawing.Size(0, 11);
            this.spaceAboveButton.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButton.Name = "spaceAboveButton";
            this.spaceAboveButton.Size = new System.Drawing.Size(358, 11);
            this.spaceAboveButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveButton.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 136);
            this.marginBottom.MaxSize = new System.Drawing.Size(0, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Size = new System.Drawing.Size(369, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(369, 0);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 0);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Size = new System.Drawing.Size(11, 147);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBelowHeading
            // 
            this.spaceBelowHeading.AllowHotTrack = false;
            this.spaceBelowHeading.Location = new System.Drawing.Point(11, 31);
            this.spaceBelowHeading.MaxSize = new System.Drawing.Size(0, 11);
            this.spaceBelowHeading.MinSize = new System.Drawing.Size(1, 11);
            this.spaceBelowHeading.Name = "spaceBelowHeading";
            this.spaceBelowHeading.Size = new System.Drawing.Size(358, 11);
            this.spaceBelowHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowHeading.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PaywallForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaywallForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowHeading)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraEditors.LabelControl headingLabel;
        private DevExpress.XtraLayout.LayoutControlItem headingLabelLayoutItem;
        private DevExpress.XtraEditors.LabelControl bodyLabel;
        private DevExpress.XtraLayout.LayoutControlItem bodyLabelLayoutItem;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButton;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButton;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowHeading;
    }
}
