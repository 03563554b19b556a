namespace Valmeria.SharedAddIn
{
    partial class UpdateNotificationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateNotificationForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.headingLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headingLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.infoLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowHeading = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.infoLabel);
            this.layoutControl1.Controls.Add(this.headingLabel);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1258, 329, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Appearance.Options.UseTextOptions = true;
            this.infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.StyleController = this.layoutControl1;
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
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.marginRight,
            this.marginLeft,
            this.marginBottom,
            this.headingLabelLayoutItem,
            this.marginTop,
            this.infoLabelLayoutItem,
            this.spaceBelowHeading,
            this.cancelButtonLayoutItem,
            this.okButtonLayoutItem,
            this.spaceBetweenButtons,
            this.spaceLeftOfButtons,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(372, 120);
            this.Root.TextVisible = false;
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(361, 11);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(11, 98);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 1);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 98);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 109);
            this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(372, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headingLabelLayoutItem
            // 
            this.headingLabelLayoutItem.Control = this.headingLabel;
            this.headingLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.headingLabelLayoutItem.Name = "headingLabelLayoutItem";
            this.headingLabelLayoutItem.Size = new System.Drawing.Size(350, 19);
            this.headingLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.headingLabelLayoutItem.TextVisible = false;
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(372, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // infoLabelLayoutItem
            // 
            this.infoLabelLayoutItem.Control = this.infoLabel;
            this.infoLabelLayoutItem.Location = new System.Drawing.Point(11, 41);
            this.infoLabelLayoutItem.Name = "infoLabelLayoutItem";
            this.infoLabelLayoutItem.Size = new System.Drawing.Size(350, 34);
            this.infoLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.infoLabelLayoutItem.TextVisible = false;
            // 
            // spaceBelowHeading
            // 
            this.spaceBelowHeading.AllowHotTrack = false;
            this.spaceBelowHeading.Location = new System.Drawing.Point(11, 30);
            this.spaceBelowHeading.MaxSize = new System.Drawing.Size(350, 11);
            this.spaceBelowHeading.MinSize = new System.Drawing.Size(350, 11);
            this.spaceBelowHeading.Name = "spaceBelowHeading";
            this.spaceBelowHeading.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowHeading.Size = new System.Drawing.Size(350, 11);
            this.spaceBelowHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowHeading.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(286, 86);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(184, 86);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(95, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(95, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(95, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // spaceBetweenButtons
            // 
            this.spaceBetweenButtons.AllowHotTrack = false;
            this.spaceBetweenButtons.Location = new System.Drawing.Point(279, 86);
            this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.Name = "spaceBetweenButtons";
            this.spaceBetweenButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
            this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceLeftOfButtons
            // 
            this.spaceLeftOfButtons.AllowHotTrack = false;
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(11, 86);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(173, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(11, 75);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 11);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 11);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(350, 11);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // UpdateNotificationForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateNotificationForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraEditors.LabelControl headingLabel;
        private DevExpress.XtraLayout.LayoutControlItem headingLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraEditors.LabelControl infoLabel;
        private DevExpress.XtraLayout.LayoutControlItem infoLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowHeading;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
