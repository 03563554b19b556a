namespace PowerPointAddIn
{
	partial class ConfirmReopenForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmReopenForm));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.dontAskAgainCheck = new DevExpress.XtraEditors.CheckEdit();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.warningLabel = new DevExpress.XtraEditors.LabelControl();
			this.warningIcon = new DevExpress.XtraEditors.LabelControl();
			this.warningImages = new DevExpress.Utils.DPIAwareImageCollection(this.components);
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.warningIconLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.warningLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
			this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.buttonSpacing = new DevExpress.XtraLayout.EmptySpaceItem();
			this.descriptionLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.dontAskAgainLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.spaceAboveCheckbox = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceBelowCheckbox = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceBelowTitle = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceRightOfIcon = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dontAskAgainCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningIconLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSpacing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dontAskAgainLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveCheckbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowCheckbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.dontAskAgainCheck);
			this.layoutControl1.Controls.Add(this.cancelButton);
			this.layoutControl1.Controls.Add(this.okButton);
			this.layoutControl1.Controls.Add(this.descriptionLabel);
			this.layoutControl1.Controls.Add(this.warningLabel);
			this.layoutControl1.Controls.Add(this.warningIcon);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1034, 57, 650, 400);
			this.layoutControl1.Root = this.Root;
			// 
			// dontAskAgainCheck
			// 
			resources.ApplyResources(this.dontAskAgainCheck, "dontAskAgainCheck");
			this.dontAskAgainCheck.Name = "dontAskAgainCheck";
			this.dontAskAgainCheck.Properties.Caption = resources.GetString("dontAskAgainCheck.Properties.Caption");
			this.dontAskAgainCheck.StyleController = this.layoutControl1;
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
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.StyleController = this.layoutControl1;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Appearance.Options.UseTextOptions = true;
			this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.StyleController = this.layoutControl1;
			// 
			// warningLabel
			// 
			this.warningLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("warningLabel.Appearance.Font")));
			this.warningLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.warningLabel, "warningLabel");
			this.warningLabel.Name = "warningLabel";
			this.warningLabel.StyleController = this.layoutControl1;
			// 
			// warningIcon
			// 
			this.warningIcon.Appearance.Options.UseTextOptions = true;
			this.warningIcon.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.warningIcon.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.warningIcon, "warningIcon");
			this.warningIcon.ImageOptions.Alignment = System.Drawing.ContentAlignment.TopCenter;
			this.warningIcon.ImageOptions.ImageIndex = 0;
			this.warningIcon.ImageOptions.Images = this.warningImages;
			this.warningIcon.IndentBetweenImageAndText = 0;
			this.warningIcon.Name = "warningIcon";
			this.warningIcon.StyleController = this.layoutControl1;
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
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.warningIconLayoutItem,
            this.warningLabelLayoutItem,
            this.marginTop,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.emptySpaceItem1,
            this.buttonSpacing,
            this.descriptionLabelLayoutItem,
            this.dontAskAgainLayoutItem,
            this.spaceAboveCheckbox,
            this.spaceBelowCheckbox,
            this.spaceBelowTitle,
            this.spaceRightOfIcon});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(465, 169);
			this.Root.TextVisible = false;
			// 
			// warningIconLayoutItem
			// 
			this.warningIconLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Top;
			this.warningIconLayoutItem.Control = this.warningIcon;
			this.warningIconLayoutItem.Location = new System.Drawing.Point(11, 11);
			this.warningIconLayoutItem.MaxSize = new System.Drawing.Size(32, 32);
			this.warningIconLayoutItem.MinSize = new System.Drawing.Size(32, 32);
			this.warningIconLayoutItem.Name = "warningIconLayoutItem";
			this.warningIconLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.warningIconLayoutItem.Size = new System.Drawing.Size(32, 112);
			this.warningIconLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.warningIconLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.warningIconLayoutItem.TextVisible = false;
			// 
			// warningLabelLayoutItem
			// 
			this.warningLabelLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
			this.warningLabelLayoutItem.Control = this.warningLabel;
			this.warningLabelLayoutItem.Location = new System.Drawing.Point(54, 11);
			this.warningLabelLayoutItem.Name = "warningLabelLayoutItem";
			this.warningLabelLayoutItem.Size = new System.Drawing.Size(400, 19);
			this.warningLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.warningLabelLayoutItem.TextVisible = false;
			// 
			// marginTop
			// 
			this.marginTop.AllowHotTrack = false;
			this.marginTop.Location = new System.Drawing.Point(11, 0);
			this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
			this.marginTop.MinSize = new System.Drawing.Size(1, 11);
			this.marginTop.Name = "marginTop";
			this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginTop.Size = new System.Drawing.Size(443, 11);
			this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginTop.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginBottom
			// 
			this.marginBottom.AllowHotTrack = false;
			this.marginBottom.Location = new System.Drawing.Point(11, 157);
			this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
			this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
			this.marginBottom.Name = "marginBottom";
			this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginBottom.Size = new System.Drawing.Size(443, 12);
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
			this.marginLeft.Size = new System.Drawing.Size(11, 169);
			this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginRight
			// 
			this.marginRight.AllowHotTrack = false;
			this.marginRight.Location = new System.Drawing.Point(454, 0);
			this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
			this.marginRight.MinSize = new System.Drawing.Size(11, 1);
			this.marginRight.Name = "marginRight";
			this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginRight.Size = new System.Drawing.Size(11, 169);
			this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginRight.TextSize = new System.Drawing.Size(0, 0);
			// 
			// okButtonLayoutItem
			// 
			this.okButtonLayoutItem.Control = this.okButton;
			this.okButtonLayoutItem.Location = new System.Drawing.Point(132, 134);
			this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(240, 23);
			this.okButtonLayoutItem.MinSize = new System.Drawing.Size(240, 23);
			this.okButtonLayoutItem.Name = "okButtonLayoutItem";
			this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.okButtonLayoutItem.Size = new System.Drawing.Size(240, 23);
			this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.okButtonLayoutItem.TextVisible = false;
			// 
			// cancelButtonLayoutItem
			// 
			this.cancelButtonLayoutItem.Control = this.cancelButton;
			this.cancelButtonLayoutItem.Location = new System.Drawing.Point(379, 134);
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
			this.emptySpaceItem1.Location = new System.Drawing.Point(11, 134);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(121, 23);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// buttonSpacing
			// 
			this.buttonSpacing.AllowHotTrack = false;
			this.buttonSpacing.Location = new System.Drawing.Point(372, 134);
			this.buttonSpacing.MaxSize = new System.Drawing.Size(7, 23);
			this.buttonSpacing.MinSize = new System.Drawing.Size(7, 23);
			this.buttonSpacing.Name = "buttonSpacing";
			this.buttonSpacing.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.buttonSpacing.Size = new System.Drawing.Size(7, 23);
			this.buttonSpacing.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.buttonSpacing.TextSize = new System.Drawing.Size(0, 0);
			// 
			// descriptionLabelLayoutItem
			// 
			this.descriptionLabelLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Top;
			this.descriptionLabelLayoutItem.Control = this.descriptionLabel;
			this.descriptionLabelLayoutItem.Location = new System.Drawing.Point(54, 41);
			this.descriptionLabelLayoutItem.MaxSize = new System.Drawing.Size(400, 48);
			this.descriptionLabelLayoutItem.MinSize = new System.Drawing.Size(400, 48);
			this.descriptionLabelLayoutItem.Name = "descriptionLabelLayoutItem";
			this.descriptionLabelLayoutItem.Size = new System.Drawing.Size(400, 48);
			this.descriptionLabelLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.descriptionLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.descriptionLabelLayoutItem.TextVisible = false;
			// 
			// dontAskAgainLayoutItem
			// 
			this.dontAskAgainLayoutItem.Control = this.dontAskAgainCheck;
			this.dontAskAgainLayoutItem.Location = new System.Drawing.Point(54, 100);
			this.dontAskAgainLayoutItem.Name = "dontAskAgainLayoutItem";
			this.dontAskAgainLayoutItem.Size = new System.Drawing.Size(400, 23);
			this.dontAskAgainLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.dontAskAgainLayoutItem.TextVisible = false;
			// 
			// spaceAboveCheckbox
			// 
			this.spaceAboveCheckbox.AllowHotTrack = false;
			this.spaceAboveCheckbox.Location = new System.Drawing.Point(54, 89);
			this.spaceAboveCheckbox.MaxSize = new System.Drawing.Size(1, 11);
			this.spaceAboveCheckbox.MinSize = new System.Drawing.Size(1, 11);
			this.spaceAboveCheckbox.Name = "spaceAboveCheckbox";
			this.spaceAboveCheckbox.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceAboveCheckbox.Size = new System.Drawing.Size(400, 11);
			this.spaceAboveCheckbox.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceAboveCheckbox.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceBelowCheckbox
			// 
			this.spaceBelowCheckbox.AllowHotTrack = false;
			this.spaceBelowCheckbox.Location = new System.Drawing.Point(11, 123);
			this.spaceBelowCheckbox.MaxSize = new System.Drawing.Size(1, 11);
			this.spaceBelowCheckbox.MinSize = new System.Drawing.Size(1, 11);
			this.spaceBelowCheckbox.Name = "spaceBelowCheckbox";
			this.spaceBelowCheckbox.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceBelowCheckbox.Size = new System.Drawing.Size(443, 11);
			this.spaceBelowCheckbox.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceBelowCheckbox.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceBelowTitle
			// 
			this.spaceBelowTitle.AllowHotTrack = false;
			this.spaceBelowTitle.Location = new System.Drawing.Point(54, 30);
			this.spaceBelowTitle.MaxSize = new System.Drawing.Size(1, 11);
			this.spaceBelowTitle.MinSize = new System.Drawing.Size(1, 11);
			this.spaceBelowTitle.Name = "spaceBelowTitle";
			this.spaceBelowTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceBelowTitle.Size = new System.Drawing.Size(400, 11);
			this.spaceBelowTitle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceBelowTitle.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceRightOfIcon
			// 
			this.spaceRightOfIcon.AllowHotTrack = false;
			this.spaceRightOfIcon.Location = new System.Drawing.Point(43, 11);
			this.spaceRightOfIcon.MaxSize = new System.Drawing.Size(11, 1);
			this.spaceRightOfIcon.MinSize = new System.Drawing.Size(11, 1);
			this.spaceRightOfIcon.Name = "spaceRightOfIcon";
			this.spaceRightOfIcon.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceRightOfIcon.Size = new System.Drawing.Size(11, 112);
			this.spaceRightOfIcon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceRightOfIcon.TextSize = new System.Drawing.Size(0, 0);
			// 
			// ConfirmReopenForm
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
			this.Name = "ConfirmReopenForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dontAskAgainCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningIconLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dontAskAgainLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveCheckbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowCheckbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceRightOfIcon)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.LabelControl warningIcon;
		private DevExpress.XtraLayout.LayoutControlItem warningIconLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
		private DevExpress.Utils.DPIAwareImageCollection warningImages;
		private DevExpress.XtraEditors.LabelControl warningLabel;
		private DevExpress.XtraLayout.LayoutControlItem warningLabelLayoutItem;
		private DevExpress.XtraEditors.LabelControl descriptionLabel;
		private DevExpress.XtraLayout.LayoutControlItem descriptionLabelLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem marginTop;
		private DevExpress.XtraLayout.EmptySpaceItem marginRight;
		private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem buttonSpacing;
		private DevExpress.XtraEditors.CheckEdit dontAskAgainCheck;
		private DevExpress.XtraLayout.LayoutControlItem dontAskAgainLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem spaceAboveCheckbox;
		private DevExpress.XtraLayout.EmptySpaceItem spaceBelowCheckbox;
		private DevExpress.XtraLayout.EmptySpaceItem spaceBelowTitle;
		private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfIcon;
	}
}
