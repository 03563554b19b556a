namespace PowerPointAddIn
{
	partial class AboutBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.enterKeyButton = new DevExpress.XtraEditors.SimpleButton();
			this.buyNowButton = new DevExpress.XtraEditors.SimpleButton();
			this.bodyLabel = new DevExpress.XtraEditors.LabelControl();
			this.headingLabel = new DevExpress.XtraEditors.LabelControl();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.showLicenceButton = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.versionLabel = new DevExpress.XtraEditors.LabelControl();
			this.switchToFreeButton = new DevExpress.XtraEditors.SimpleButton();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.logoLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.versionLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.copyrightNoticeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.showLicenceButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.closeButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
			this.headingLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.bodyLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.buyNowButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.enterKeyButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.spaceAboveHeading = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceAboveCopyright = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceRightOfBuyNowButton = new DevExpress.XtraLayout.EmptySpaceItem();
			this.mainContentIndent = new DevExpress.XtraLayout.EmptySpaceItem();
			this.switchToFreeButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.spaceRightOfEnterKeyButton = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.versionLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyrightNoticeLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.showLicenceButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buyNowButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enterKeyButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveHeading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveCopyright)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfBuyNowButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainContentIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchToFreeButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfEnterKeyButton)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControl1.ImageOptions.Image = global::PowerPointAddIn.Properties.Resources.SlidewiseLogo;
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.StyleController = this.layoutControl1;
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.enterKeyButton);
			this.layoutControl1.Controls.Add(this.buyNowButton);
			this.layoutControl1.Controls.Add(this.bodyLabel);
			this.layoutControl1.Controls.Add(this.headingLabel);
			this.layoutControl1.Controls.Add(this.closeButton);
			this.layoutControl1.Controls.Add(this.showLicenceButton);
			this.layoutControl1.Controls.Add(this.labelControl2);
			this.layoutControl1.Controls.Add(this.labelControl1);
			this.layoutControl1.Controls.Add(this.versionLabel);
			this.layoutControl1.Controls.Add(this.switchToFreeButton);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1118, 131, 650, 400);
			this.layoutControl1.Root = this.Root;
			// 
			// enterKeyButton
			// 
			resources.ApplyResources(this.enterKeyButton, "enterKeyButton");
			this.enterKeyButton.Name = "enterKeyButton";
			this.enterKeyButton.StyleController = this.layoutControl1;
			// 
			// buyNowButton
			// 
			resources.ApplyResources(this.buyNowButton, "buyNowButton");
			this.buyNowButton.Name = "buyNowButton";
			this.buyNowButton.StyleController = this.layoutControl1;
			// 
			// bodyLabel
			// 
			this.bodyLabel.AllowHtmlString = true;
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
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.StyleController = this.layoutControl1;
			// 
			// showLicenceButton
			// 
			resources.ApplyResources(this.showLicenceButton, "showLicenceButton");
			this.showLicenceButton.Name = "showLicenceButton";
			this.showLicenceButton.StyleController = this.layoutControl1;
			this.showLicenceButton.Click += new System.EventHandler(this.showLicenceButton_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.StyleController = this.layoutControl1;
			// 
			// versionLabel
			// 
			resources.ApplyResources(this.versionLabel, "versionLabel");
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.StyleController = this.layoutControl1;
			// 
			// switchToFreeButton
			// 
			resources.ApplyResources(this.switchToFreeButton, "switchToFreeButton");
			this.switchToFreeButton.Name = "switchToFreeButton";
			this.switchToFreeButton.StyleController = this.layoutControl1;
			this.switchToFreeButton.Click += new System.EventHandler(this.SwitchToFreeButton_Click);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.logoLayoutItem,
            this.versionLabelLayoutItem,
            this.copyrightNoticeLayoutItem,
            this.showLicenceButtonLayoutItem,
            this.closeButtonLayoutItem,
            this.simpleSeparator1,
            this.emptySpaceItem2,
            this.marginTop,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.headingLabelLayoutItem,
            this.bodyLabelLayoutItem,
            this.buyNowButtonLayoutItem,
            this.enterKeyButtonLayoutItem,
            this.spaceAboveHeading,
            this.spaceAboveButtons,
            this.spaceAboveCopyright,
            this.spaceRightOfBuyNowButton,
            this.mainContentIndent,
            this.switchToFreeButtonLayoutItem,
            this.spaceRightOfEnterKeyButton});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(658, 467);
			this.Root.TextVisible = false;
			// 
			// logoLayoutItem
			// 
			this.logoLayoutItem.Control = this.labelControl1;
			this.logoLayoutItem.Location = new System.Drawing.Point(11, 11);
			this.logoLayoutItem.Name = "logoLayoutItem";
			this.logoLayoutItem.Size = new System.Drawing.Size(327, 29);
			this.logoLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.logoLayoutItem.TextVisible = false;
			// 
			// versionLabelLayoutItem
			// 
			this.versionLabelLayoutItem.Control = this.versionLabel;
			this.versionLabelLayoutItem.Location = new System.Drawing.Point(338, 11);
			this.versionLabelLayoutItem.Name = "versionLabelLayoutItem";
			this.versionLabelLayoutItem.Size = new System.Drawing.Size(84, 29);
			this.versionLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.versionLabelLayoutItem.TextVisible = false;
			// 
			// copyrightNoticeLayoutItem
			// 
			this.copyrightNoticeLayoutItem.Control = this.labelControl2;
			this.copyrightNoticeLayoutItem.Location = new System.Drawing.Point(11, 186);
			this.copyrightNoticeLayoutItem.Name = "copyrightNoticeLayoutItem";
			this.copyrightNoticeLayoutItem.Size = new System.Drawing.Size(411, 19);
			this.copyrightNoticeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.copyrightNoticeLayoutItem.TextVisible = false;
			// 
			// showLicenceButtonLayoutItem
			// 
			this.showLicenceButtonLayoutItem.Control = this.showLicenceButton;
			this.showLicenceButtonLayoutItem.Location = new System.Drawing.Point(11, 220);
			this.showLicenceButtonLayoutItem.MaxSize = new System.Drawing.Size(95, 23);
			this.showLicenceButtonLayoutItem.MinSize = new System.Drawing.Size(95, 23);
			this.showLicenceButtonLayoutItem.Name = "showLicenceButtonLayoutItem";
			this.showLicenceButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.showLicenceButtonLayoutItem.Size = new System.Drawing.Size(95, 23);
			this.showLicenceButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.showLicenceButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.showLicenceButtonLayoutItem.TextVisible = false;
			// 
			// closeButtonLayoutItem
			// 
			this.closeButtonLayoutItem.Control = this.closeButton;
			this.closeButtonLayoutItem.Location = new System.Drawing.Point(347, 220);
			this.closeButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
			this.closeButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
			this.closeButtonLayoutItem.Name = "closeButtonLayoutItem";
			this.closeButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.closeButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
			this.closeButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.closeButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.closeButtonLayoutItem.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(11, 205);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(411, 15);
			this.simpleSeparator1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 7, 7);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(106, 220);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(241, 23);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginTop
			// 
			this.marginTop.AllowHotTrack = false;
			this.marginTop.Location = new System.Drawing.Point(11, 0);
			this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
			this.marginTop.MinSize = new System.Drawing.Size(1, 11);
			this.marginTop.Name = "marginTop";
			this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginTop.Size = new System.Drawing.Size(411, 11);
			this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginTop.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginBottom
			// 
			this.marginBottom.AllowHotTrack = false;
			this.marginBottom.Location = new System.Drawing.Point(11, 243);
			this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
			this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
			this.marginBottom.Name = "marginBottom";
			this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginBottom.Size = new System.Drawing.Size(411, 224);
			this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginLeft
			// 
			this.marginLeft.AllowHotTrack = false;
			this.marginLeft.Location = new System.Drawing.Point(0, 0);
			this.marginLeft.MaxSize = new System.Drawing.Size(11, 1);
			this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
			this.marginLeft.Name = "marginLeft";
			this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginLeft.Size = new System.Drawing.Size(11, 467);
			this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginRight
			// 
			this.marginRight.AllowHotTrack = false;
			this.marginRight.Location = new System.Drawing.Point(422, 0);
			this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
			this.marginRight.MinSize = new System.Drawing.Size(11, 1);
			this.marginRight.Name = "marginRight";
			this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginRight.Size = new System.Drawing.Size(236, 467);
			this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginRight.TextSize = new System.Drawing.Size(0, 0);
			// 
			// headingLabelLayoutItem
			// 
			this.headingLabelLayoutItem.Control = this.headingLabel;
			this.headingLabelLayoutItem.Location = new System.Drawing.Point(22, 60);
			this.headingLabelLayoutItem.Name = "headingLabelLayoutItem";
			this.headingLabelLayoutItem.Size = new System.Drawing.Size(400, 24);
			this.headingLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.headingLabelLayoutItem.TextVisible = false;
			// 
			// bodyLabelLayoutItem
			// 
			this.bodyLabelLayoutItem.Control = this.bodyLabel;
			this.bodyLabelLayoutItem.Location = new System.Drawing.Point(22, 84);
			this.bodyLabelLayoutItem.Name = "bodyLabelLayoutItem";
			this.bodyLabelLayoutItem.Size = new System.Drawing.Size(400, 19);
			this.bodyLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.bodyLabelLayoutItem.TextVisible = false;
			// 
			// buyNowButtonLayoutItem
			// 
			this.buyNowButtonLayoutItem.Control = this.buyNowButton;
			this.buyNowButtonLayoutItem.Location = new System.Drawing.Point(22, 123);
			this.buyNowButtonLayoutItem.MaxSize = new System.Drawing.Size(85, 23);
			this.buyNowButtonLayoutItem.MinSize = new System.Drawing.Size(85, 23);
			this.buyNowButtonLayoutItem.Name = "buyNowButtonLayoutItem";
			this.buyNowButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.buyNowButtonLayoutItem.Size = new System.Drawing.Size(85, 23);
			this.buyNowButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.buyNowButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.buyNowButtonLayoutItem.TextVisible = false;
			// 
			// enterKeyButtonLayoutItem
			// 
			this.enterKeyButtonLayoutItem.Control = this.enterKeyButton;
			this.enterKeyButtonLayoutItem.Location = new System.Drawing.Point(114, 123);
			this.enterKeyButtonLayoutItem.MaxSize = new System.Drawing.Size(90, 23);
			this.enterKeyButtonLayoutItem.MinSize = new System.Drawing.Size(90, 23);
			this.enterKeyButtonLayoutItem.Name = "enterKeyButtonLayoutItem";
			this.enterKeyButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.enterKeyButtonLayoutItem.Size = new System.Drawing.Size(90, 23);
			this.enterKeyButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.enterKeyButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.enterKeyButtonLayoutItem.TextVisible = false;
			// 
			// spaceAboveHeading
			// 
			this.spaceAboveHeading.AllowHotTrack = false;
			this.spaceAboveHeading.Location = new System.Drawing.Point(22, 40);
			this.spaceAboveHeading.MaxSize = new System.Drawing.Size(400, 20);
			this.spaceAboveHeading.MinSize = new System.Drawing.Size(400, 20);
			this.spaceAboveHeading.Name = "spaceAboveHeading";
			this.spaceAboveHeading.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceAboveHeading.Size = new System.Drawing.Size(400, 20);
			this.spaceAboveHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceAboveHeading.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceAboveButtons
			// 
			this.spaceAboveButtons.AllowHotTrack = false;
			this.spaceAboveButtons.Location = new System.Drawing.Point(22, 103);
			this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 20);
			this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 20);
			this.spaceAboveButtons.Name = "spaceAboveButtons";
			this.spaceAboveButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceAboveButtons.Size = new System.Drawing.Size(400, 20);
			this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceAboveButtons.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceAboveCopyright
			// 
			this.spaceAboveCopyright.AllowHotTrack = false;
			this.spaceAboveCopyright.Location = new System.Drawing.Point(22, 146);
			this.spaceAboveCopyright.MaxSize = new System.Drawing.Size(1, 40);
			this.spaceAboveCopyright.MinSize = new System.Drawing.Size(1, 40);
			this.spaceAboveCopyright.Name = "spaceAboveCopyright";
			this.spaceAboveCopyright.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceAboveCopyright.Size = new System.Drawing.Size(400, 40);
			this.spaceAboveCopyright.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceAboveCopyright.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceRightOfBuyNowButton
			// 
			this.spaceRightOfBuyNowButton.AllowHotTrack = false;
			this.spaceRightOfBuyNowButton.Location = new System.Drawing.Point(107, 123);
			this.spaceRightOfBuyNowButton.MaxSize = new System.Drawing.Size(7, 1);
			this.spaceRightOfBuyNowButton.MinSize = new System.Drawing.Size(7, 1);
			this.spaceRightOfBuyNowButton.Name = "spaceRightOfBuyNowButton";
			this.spaceRightOfBuyNowButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceRightOfBuyNowButton.Size = new System.Drawing.Size(7, 23);
			this.spaceRightOfBuyNowButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceRightOfBuyNowButton.TextSize = new System.Drawing.Size(0, 0);
			// 
			// mainContentIndent
			// 
			this.mainContentIndent.AllowHotTrack = false;
			this.mainContentIndent.Location = new System.Drawing.Point(11, 40);
			this.mainContentIndent.MaxSize = new System.Drawing.Size(11, 1);
			this.mainContentIndent.MinSize = new System.Drawing.Size(11, 1);
			this.mainContentIndent.Name = "mainContentIndent";
			this.mainContentIndent.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.mainContentIndent.Size = new System.Drawing.Size(11, 146);
			this.mainContentIndent.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.mainContentIndent.TextSize = new System.Drawing.Size(0, 0);
			// 
			// switchToFreeButtonLayoutItem
			// 
			this.switchToFreeButtonLayoutItem.Control = this.switchToFreeButton;
			this.switchToFreeButtonLayoutItem.Location = new System.Drawing.Point(211, 123);
			this.switchToFreeButtonLayoutItem.MaxSize = new System.Drawing.Size(145, 23);
			this.switchToFreeButtonLayoutItem.MinSize = new System.Drawing.Size(145, 23);
			this.switchToFreeButtonLayoutItem.Name = "switchToFreeButtonLayoutItem";
			this.switchToFreeButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.switchToFreeButtonLayoutItem.Size = new System.Drawing.Size(211, 23);
			this.switchToFreeButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.switchToFreeButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.switchToFreeButtonLayoutItem.TextVisible = false;
			// 
			// spaceRightOfEnterKeyButton
			// 
			this.spaceRightOfEnterKeyButton.AllowHotTrack = false;
			this.spaceRightOfEnterKeyButton.Location = new System.Drawing.Point(204, 123);
			this.spaceRightOfEnterKeyButton.MaxSize = new System.Drawing.Size(7, 1);
			this.spaceRightOfEnterKeyButton.MinSize = new System.Drawing.Size(7, 1);
			this.spaceRightOfEnterKeyButton.Name = "spaceRightOfEnterKeyButton";
			this.spaceRightOfEnterKeyButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceRightOfEnterKeyButton.Size = new System.Drawing.Size(7, 23);
			this.spaceRightOfEnterKeyButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceRightOfEnterKeyButton.TextSize = new System.Drawing.Size(0, 0);
			// 
			// AboutBox
			// 
			this.AcceptButton = this.closeButton;
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.versionLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyrightNoticeLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.showLicenceButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headingLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buyNowButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enterKeyButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveHeading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveCopyright)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfBuyNowButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainContentIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchToFreeButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfEnterKeyButton)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl versionLabel;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private DevExpress.XtraEditors.SimpleButton showLicenceButton;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem logoLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem versionLabelLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem copyrightNoticeLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem showLicenceButtonLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem closeButtonLayoutItem;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem marginTop;
		private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
		private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
		private DevExpress.XtraLayout.EmptySpaceItem marginRight;
		private DevExpress.XtraEditors.LabelControl headingLabel;
		private DevExpress.XtraLayout.LayoutControlItem headingLabelLayoutItem;
		private DevExpress.XtraEditors.LabelControl bodyLabel;
		private DevExpress.XtraLayout.LayoutControlItem bodyLabelLayoutItem;
		private DevExpress.XtraEditors.SimpleButton buyNowButton;
		private DevExpress.XtraLayout.LayoutControlItem buyNowButtonLayoutItem;
		private DevExpress.XtraEditors.SimpleButton enterKeyButton;
		private DevExpress.XtraLayout.LayoutControlItem enterKeyButtonLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem spaceAboveHeading;
		private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
		private DevExpress.XtraLayout.EmptySpaceItem spaceAboveCopyright;
		private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfBuyNowButton;
		private DevExpress.XtraLayout.EmptySpaceItem mainContentIndent;
		private DevExpress.XtraEditors.SimpleButton switchToFreeButton;
		private DevExpress.XtraLayout.LayoutControlItem switchToFreeButtonLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfEnterKeyButton;
	}
}
