namespace PowerPointAddIn
{
	partial class ConsolidateMastersSummaryForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.LabelControl mainTextLabel;
		private DevExpress.XtraLayout.LayoutControlItem mainTextLabelLayoutItem;
		private System.Windows.Forms.TextBox summaryText;
		private DevExpress.XtraLayout.LayoutControlItem summaryTextLayoutItem;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton copyButton;
		private DevExpress.XtraLayout.LayoutControlItem copyButtonLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeftOfButtons;
		private DevExpress.XtraLayout.EmptySpaceItem marginTop;
		private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
		private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
		private DevExpress.XtraLayout.EmptySpaceItem marginRight;
		private DevExpress.XtraLayout.EmptySpaceItem spaceBelowMainText;
		private DevExpress.XtraLayout.EmptySpaceItem marginBottom;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolidateMastersSummaryForm));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.copyButton = new DevExpress.XtraEditors.SimpleButton();
			this.summaryText = new System.Windows.Forms.TextBox();
			this.mainTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.summaryTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.copyButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
			this.mainTextLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
			this.spaceBelowMainText = new DevExpress.XtraLayout.EmptySpaceItem();
			this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.summaryTextLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainTextLabelLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowMainText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Controls.Add(this.okButton);
			this.layoutControl1.Controls.Add(this.copyButton);
			this.layoutControl1.Controls.Add(this.summaryText);
			this.layoutControl1.Controls.Add(this.mainTextLabel);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(417, 41, 650, 400);
			this.layoutControl1.Root = this.Root;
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
			// summaryText
			// 
			this.summaryText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.summaryText, "summaryText");
			this.summaryText.Name = "summaryText";
			this.summaryText.ReadOnly = true;
			// 
			// mainTextLabel
			// 
			this.mainTextLabel.AllowHtmlString = true;
			resources.ApplyResources(this.mainTextLabel, "mainTextLabel");
			this.mainTextLabel.Name = "mainTextLabel";
			this.mainTextLabel.StyleController = this.layoutControl1;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.summaryTextLayoutItem,
            this.copyButtonLayoutItem,
            this.okButtonLayoutItem,
            this.spaceBetweenButtons,
            this.emptySpaceLeftOfButtons,
            this.mainTextLabelLayoutItem,
            this.marginTop,
            this.spaceAboveButtons,
            this.marginLeft,
            this.marginRight,
            this.spaceBelowMainText,
            this.marginBottom});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(423, 373);
			this.Root.TextVisible = false;
			// 
			// summaryTextLayoutItem
			// 
			this.summaryTextLayoutItem.Control = this.summaryText;
			this.summaryTextLayoutItem.Location = new System.Drawing.Point(11, 27);
			this.summaryTextLayoutItem.MinSize = new System.Drawing.Size(400, 300);
			this.summaryTextLayoutItem.Name = "summaryTextLayoutItem";
			this.summaryTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.summaryTextLayoutItem.Size = new System.Drawing.Size(400, 301);
			this.summaryTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.summaryTextLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.summaryTextLayoutItem.TextVisible = false;
			// 
			// copyButtonLayoutItem
			// 
			this.copyButtonLayoutItem.Control = this.copyButton;
			this.copyButtonLayoutItem.Location = new System.Drawing.Point(164, 339);
			this.copyButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
			this.copyButtonLayoutItem.MinSize = new System.Drawing.Size(1, 23);
			this.copyButtonLayoutItem.Name = "copyButtonLayoutItem";
			this.copyButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.copyButtonLayoutItem.Size = new System.Drawing.Size(165, 23);
			this.copyButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.copyButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.copyButtonLayoutItem.TextVisible = false;
			// 
			// okButtonLayoutItem
			// 
			this.okButtonLayoutItem.Control = this.okButton;
			this.okButtonLayoutItem.Location = new System.Drawing.Point(336, 339);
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
			this.spaceBetweenButtons.Location = new System.Drawing.Point(329, 339);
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
			this.emptySpaceLeftOfButtons.Location = new System.Drawing.Point(11, 339);
			this.emptySpaceLeftOfButtons.Name = "emptySpaceLeftOfButtons";
			this.emptySpaceLeftOfButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.emptySpaceLeftOfButtons.Size = new System.Drawing.Size(153, 23);
			this.emptySpaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
			// 
			// mainTextLabelLayoutItem
			// 
			this.mainTextLabelLayoutItem.Control = this.mainTextLabel;
			this.mainTextLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
			this.mainTextLabelLayoutItem.Name = "mainTextLabelLayoutItem";
			this.mainTextLabelLayoutItem.Size = new System.Drawing.Size(400, 5);
			this.mainTextLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.mainTextLabelLayoutItem.TextVisible = false;
			// 
			// marginTop
			// 
			this.marginTop.AllowHotTrack = false;
			this.marginTop.Location = new System.Drawing.Point(11, 0);
			this.marginTop.MaxSize = new System.Drawing.Size(0, 11);
			this.marginTop.MinSize = new System.Drawing.Size(1, 11);
			this.marginTop.Name = "marginTop";
			this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginTop.Size = new System.Drawing.Size(400, 11);
			this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginTop.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceAboveButtons
			// 
			this.spaceAboveButtons.AllowHotTrack = false;
			this.spaceAboveButtons.Location = new System.Drawing.Point(11, 328);
			this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 11);
			this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 11);
			this.spaceAboveButtons.Name = "spaceAboveButtons";
			this.spaceAboveButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.spaceAboveButtons.Size = new System.Drawing.Size(400, 11);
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
			this.marginLeft.Size = new System.Drawing.Size(11, 362);
			this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginRight
			// 
			this.marginRight.AllowHotTrack = false;
			this.marginRight.Location = new System.Drawing.Point(411, 0);
			this.marginRight.MaxSize = new System.Drawing.Size(11, 0);
			this.marginRight.MinSize = new System.Drawing.Size(11, 1);
			this.marginRight.Name = "marginRight";
			this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginRight.Size = new System.Drawing.Size(12, 362);
			this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginRight.TextSize = new System.Drawing.Size(0, 0);
			// 
			// spaceBelowMainText
			// 
			this.spaceBelowMainText.AllowHotTrack = false;
			this.spaceBelowMainText.Location = new System.Drawing.Point(11, 16);
			this.spaceBelowMainText.MaxSize = new System.Drawing.Size(0, 11);
			this.spaceBelowMainText.MinSize = new System.Drawing.Size(1, 11);
			this.spaceBelowMainText.Name = "spaceBelowMainText";
			this.spaceBelowMainText.Size = new System.Drawing.Size(400, 11);
			this.spaceBelowMainText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.spaceBelowMainText.TextSize = new System.Drawing.Size(0, 0);
			// 
			// marginBottom
			// 
			this.marginBottom.AllowHotTrack = false;
			this.marginBottom.Location = new System.Drawing.Point(0, 362);
			this.marginBottom.MaxSize = new System.Drawing.Size(0, 11);
			this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
			this.marginBottom.Name = "marginBottom";
			this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.marginBottom.Size = new System.Drawing.Size(423, 11);
			this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
			// 
			// ConsolidateMastersSummaryForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConsolidateMastersSummaryForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.summaryTextLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainTextLabelLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBelowMainText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
