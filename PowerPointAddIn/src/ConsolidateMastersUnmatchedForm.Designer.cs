namespace PowerPointAddIn {
        partial class ConsolidateMastersUnmatchedForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolidateMastersUnmatchedForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.topHeadingLabel = new DevExpress.XtraEditors.LabelControl();
            this.chooseSkipButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.chooseCopyButton = new DevExpress.XtraEditors.SimpleButton();
            this.topInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.topInfoLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowTopInfo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveFooter = new DevExpress.XtraLayout.EmptySpaceItem();
            this.topHeadingLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceUnderTopHeading = new DevExpress.XtraLayout.EmptySpaceItem();
            this.helpLinkLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.chooseCopyButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.chooseSkipButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topInfoLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowTopInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topHeadingLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceUnderTopHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseCopyButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseSkipButtonLayoutItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.helpLink);
            this.layoutControl1.Controls.Add(this.topHeadingLabel);
            this.layoutControl1.Controls.Add(this.chooseSkipButton);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.chooseCopyButton);
            this.layoutControl1.Controls.Add(this.topInfoLabel);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1311, 221, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // helpLink
            // 
            resources.ApplyResources(this.helpLink, "helpLink");
            this.helpLink.Name = "helpLink";
            this.helpLink.StyleController = this.layoutControl1;
            this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
            // 
            // topHeadingLabel
            // 
            this.topHeadingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topHeadingLabel.Appearance.Font")));
            this.topHeadingLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.topHeadingLabel, "topHeadingLabel");
            this.topHeadingLabel.Name = "topHeadingLabel";
            this.topHeadingLabel.StyleController = this.layoutControl1;
            // 
            // chooseSkipButton
            // 
            this.chooseSkipButton.Appearance.Options.UseTextOptions = true;
            this.chooseSkipButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chooseSkipButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.chooseSkipButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.chooseSkipButton.ImageOptions.ImageToTextIndent = 16;
            this.chooseSkipButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.actions_arrow4right;
            resources.ApplyResources(this.chooseSkipButton, "chooseSkipButton");
            this.chooseSkipButton.Name = "chooseSkipButton";
            this.chooseSkipButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.chooseSkipButton.StyleController = this.layoutControl1;
            this.chooseSkipButton.Click += new System.EventHandler(this.chooseSkipButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            // 
            // chooseCopyButton
            // 
            this.chooseCopyButton.Appearance.Options.UseTextOptions = true;
            this.chooseCopyButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chooseCopyButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.chooseCopyButton.ImageOptions.ImageToTextIndent = 16;
            this.chooseCopyButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.actions_arrow4right;
            resources.ApplyResources(this.chooseCopyButton, "chooseCopyButton");
            this.chooseCopyButton.Name = "chooseCopyButton";
            this.chooseCopyButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.chooseCopyButton.StyleController = this.layoutControl1;
            this.chooseCopyButton.Click += new System.EventHandler(this.chooseCopyButton_Click);
            // 
            // topInfoLabel
            // 
            this.topInfoLabel.AllowHtmlString = true;
            resources.ApplyResources(this.topInfoLabel, "topInfoLabel");
            this.topInfoLabel.Name = "topInfoLabel";
            this.topInfoLabel.StyleController = this.layoutControl1;
            this.topInfoLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.topInfoLabel_HyperlinkClick);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.marginLeft,
            this.marginTop,
            this.marginRight,
            this.marginBottom,
            this.topInfoLabelLayoutItem,
            this.spaceBelowTopInfo,
            this.cancelButtonLayoutItem,
            this.spaceLeftOfButtons,
            this.spaceAboveFooter,
            this.topHeadingLabelLayoutItem,
            this.spaceUnderTopHeading,
            this.helpLinkLayoutItem,
            this.chooseCopyButtonLayoutItem,
            this.chooseSkipButtonLayoutItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(522, 197);
            this.Root.TextVisible = false;
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 1);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 175);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(522, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(511, 11);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(11, 175);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 186);
            this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(522, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // topInfoLabelLayoutItem
            // 
            this.topInfoLabelLayoutItem.Control = this.topInfoLabel;
            this.topInfoLabelLayoutItem.Location = new System.Drawing.Point(11, 33);
            this.topInfoLabelLayoutItem.Name = "topInfoLabelLayoutItem";
            this.topInfoLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.topInfoLabelLayoutItem.Size = new System.Drawing.Size(500, 30);
            this.topInfoLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.topInfoLabelLayoutItem.TextVisible = false;
            // 
            // spaceBelowTopInfo
            // 
            this.spaceBelowTopInfo.AllowHotTrack = false;
            this.spaceBelowTopInfo.Location = new System.Drawing.Point(11, 63);
            this.spaceBelowTopInfo.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceBelowTopInfo.MinSize = new System.Drawing.Size(1, 11);
            this.spaceBelowTopInfo.Name = "spaceBelowTopInfo";
            this.spaceBelowTopInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowTopInfo.Size = new System.Drawing.Size(500, 11);
            this.spaceBelowTopInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowTopInfo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(436, 163);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // spaceLeftOfButtons
            // 
            this.spaceLeftOfButtons.AllowHotTrack = false;
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(120, 163);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(316, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveFooter
            // 
            this.spaceAboveFooter.AllowHotTrack = false;
            this.spaceAboveFooter.Location = new System.Drawing.Point(11, 152);
            this.spaceAboveFooter.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceAboveFooter.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveFooter.Name = "spaceAboveFooter";
            this.spaceAboveFooter.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceAboveFooter.Size = new System.Drawing.Size(500, 11);
            this.spaceAboveFooter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveFooter.TextSize = new System.Drawing.Size(0, 0);
            // 
            // topHeadingLabelLayoutItem
            // 
            this.topHeadingLabelLayoutItem.Control = this.topHeadingLabel;
            this.topHeadingLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.topHeadingLabelLayoutItem.Name = "topHeadingLabelLayoutItem";
            this.topHeadingLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.topHeadingLabelLayoutItem.Size = new System.Drawing.Size(500, 15);
            this.topHeadingLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.topHeadingLabelLayoutItem.TextVisible = false;
            // 
            // spaceUnderTopHeading
            // 
            this.spaceUnderTopHeading.AllowHotTrack = false;
            this.spaceUnderTopHeading.Location = new System.Drawing.Point(11, 26);
            this.spaceUnderTopHeading.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceUnderTopHeading.MinSize = new System.Drawing.Size(1, 7);
            this.spaceUnderTopHeading.Name = "spaceUnderTopHeading";
            this.spaceUnderTopHeading.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceUnderTopHeading.Size = new System.Drawing.Size(500, 7);
            this.spaceUnderTopHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceUnderTopHeading.TextSize = new System.Drawing.Size(0, 0);
            // 
            // helpLinkLayoutItem
            // 
            this.helpLinkLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.helpLinkLayoutItem.Control = this.helpLink;
            this.helpLinkLayoutItem.Location = new System.Drawing.Point(11, 163);
            this.helpLinkLayoutItem.Name = "helpLinkLayoutItem";
            this.helpLinkLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.helpLinkLayoutItem.Size = new System.Drawing.Size(109, 23);
            this.helpLinkLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpLinkLayoutItem.TextVisible = false;
            // 
            // chooseCopyButtonLayoutItem
            // 
            this.chooseCopyButtonLayoutItem.Control = this.chooseCopyButton;
            this.chooseCopyButtonLayoutItem.Location = new System.Drawing.Point(11, 74);
            this.chooseCopyButtonLayoutItem.MaxSize = new System.Drawing.Size(500, 39);
            this.chooseCopyButtonLayoutItem.MinSize = new System.Drawing.Size(500, 39);
            this.chooseCopyButtonLayoutItem.Name = "chooseCopyButtonLayoutItem";
            this.chooseCopyButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.chooseCopyButtonLayoutItem.Size = new System.Drawing.Size(500, 39);
            this.chooseCopyButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.chooseCopyButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.chooseCopyButtonLayoutItem.TextVisible = false;
            // 
            // chooseSkipButtonLayoutItem
            // 
            this.chooseSkipButtonLayoutItem.Control = this.chooseSkipButton;
            this.chooseSkipButtonLayoutItem.Location = new System.Drawing.Point(11, 113);
            this.chooseSkipButtonLayoutItem.MaxSize = new System.Drawing.Size(500, 39);
            this.chooseSkipButtonLayoutItem.MinSize = new System.Drawing.Size(500, 39);
            this.chooseSkipButtonLayoutItem.Name = "chooseSkipButtonLayoutItem";
            this.chooseSkipButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.chooseSkipButtonLayoutItem.Size = new System.Drawing.Size(500, 39);
            this.chooseSkipButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.chooseSkipButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.chooseSkipButtonLayoutItem.TextVisible = false;
            // 
            // ConsolidateMastersUnmatchedForm
            // 
            this.AcceptButton = this.chooseCopyButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConsolidateMastersUnmatchedForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topInfoLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowTopInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topHeadingLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceUnderTopHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseCopyButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseSkipButtonLayoutItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraEditors.LabelControl topInfoLabel;
        private DevExpress.XtraLayout.LayoutControlItem topInfoLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowTopInfo;
        private DevExpress.XtraEditors.SimpleButton chooseCopyButton;
        private DevExpress.XtraLayout.LayoutControlItem chooseCopyButtonLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveFooter;
        private DevExpress.XtraEditors.SimpleButton chooseSkipButton;
        private DevExpress.XtraLayout.LayoutControlItem chooseSkipButtonLayoutItem;
        private DevExpress.XtraEditors.LabelControl topHeadingLabel;
        private DevExpress.XtraLayout.LayoutControlItem topHeadingLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceUnderTopHeading;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        private DevExpress.XtraLayout.LayoutControlItem helpLinkLayoutItem;
    }
}
