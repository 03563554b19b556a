namespace PowerPointAddIn
{
    partial class ConsolidateMastersReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolidateMastersReportForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.summaryText = new System.Windows.Forms.TextBox();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.summaryTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.copyButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl2Item = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2Item)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.layoutControl2);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.copyButton);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Controls.Add(this.summaryText);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            // 
            // summaryText
            // 
            this.summaryText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.summaryText, "summaryText");
            this.summaryText.Name = "summaryText";
            this.summaryText.ReadOnly = true;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.summaryTextLayoutItem});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(526, 362);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // summaryTextLayoutItem
            // 
            this.summaryTextLayoutItem.Control = this.summaryText;
            this.summaryTextLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.summaryTextLayoutItem.Name = "summaryTextLayoutItem";
            this.summaryTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.summaryTextLayoutItem.Size = new System.Drawing.Size(514, 360);
            this.summaryTextLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.summaryTextLayoutItem.TextVisible = false;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            // 
            // copyButton
            // 
            this.copyButton.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.StyleController = this.layoutControl1;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.copyButtonLayoutItem,
            this.okButtonLayoutItem,
            this.spaceBetweenButtons,
            this.emptySpaceLeftOfButtons,
            this.marginTop,
            this.spaceAboveButtons,
            this.marginLeft,
            this.marginRight,
            this.marginBottom,
            this.layoutControl2Item});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(548, 418);
            this.Root.TextVisible = false;
            // 
            // copyButtonLayoutItem
            // 
            this.copyButtonLayoutItem.Control = this.copyButton;
            this.copyButtonLayoutItem.Location = new System.Drawing.Point(212, 384);
            this.copyButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.copyButtonLayoutItem.MinSize = new System.Drawing.Size(1, 23);
            this.copyButtonLayoutItem.Name = "copyButtonLayoutItem";
            this.copyButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.copyButtonLayoutItem.Size = new System.Drawing.Size(243, 23);
            this.copyButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.copyButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.copyButtonLayoutItem.TextVisible = false;
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(462, 384);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // spaceBetweenButtons
            // 
            this.spaceBetweenButtons.AllowHotTrack = false;
            this.spaceBetweenButtons.Location = new System.Drawing.Point(455, 384);
            this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.Name = "spaceBetweenButtons";
            this.spaceBetweenButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
            this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceLeftOfButtons
            // 
            this.emptySpaceLeftOfButtons.AllowHotTrack = false;
            this.emptySpaceLeftOfButtons.Location = new System.Drawing.Point(11, 384);
            this.emptySpaceLeftOfButtons.Name = "emptySpaceLeftOfButtons";
            this.emptySpaceLeftOfButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceLeftOfButtons.Size = new System.Drawing.Size(201, 23);
            this.emptySpaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(11, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(0, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(526, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveButtons
            // 
            this.spaceAboveButtons.AllowHotTrack = false;
            this.spaceAboveButtons.Location = new System.Drawing.Point(11, 373);
            this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.Name = "spaceAboveButtons";
            this.spaceAboveButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceAboveButtons.Size = new System.Drawing.Size(526, 11);
            this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 0);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 0);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 407);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(537, 0);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 0);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(11, 407);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 407);
            this.marginBottom.MaxSize = new System.Drawing.Size(0, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(548, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl2Item
            // 
            this.layoutControl2Item.Control = this.layoutControl2;
            this.layoutControl2Item.Location = new System.Drawing.Point(11, 11);
            this.layoutControl2Item.MinSize = new System.Drawing.Size(526, 360);
            this.layoutControl2Item.Name = "layoutControl2Item";
            this.layoutControl2Item.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControl2Item.Size = new System.Drawing.Size(526, 362);
            this.layoutControl2Item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControl2Item.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControl2Item.TextVisible = false;
            // 
            // ConsolidateMastersReportForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConsolidateMastersReportForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2Item)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.TextBox summaryText;
        private DevExpress.XtraEditors.SimpleButton okButton; // ok button is added so that it can react to the Esc button
        private DevExpress.XtraEditors.SimpleButton copyButton;
        private DevExpress.XtraLayout.LayoutControlItem copyButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem summaryTextLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControl2Item;
    }
}
