namespace PowerPointAddIn {
    partial class ChangeLanguageForm {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容は、
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeLanguageForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.languageList = new DevExpress.XtraEditors.ListBoxControl();
            this.searchControl = new DevExpress.XtraEditors.SearchControl();
            this.instructionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.instructionsLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchControlLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.languageListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBelowInstructions = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBelowSearchControl = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionsLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSearchControl)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.languageList);
            this.layoutControl1.Controls.Add(this.searchControl);
            this.layoutControl1.Controls.Add(this.instructionsLabel);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(688, 180, 650, 400);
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
            // languageList
            // 
            this.languageList.HotTrackItems = true;
            this.languageList.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.languageList.ItemPadding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            resources.ApplyResources(this.languageList, "languageList");
            this.languageList.Name = "languageList";
            this.languageList.StyleController = this.layoutControl1;
            this.languageList.SelectedIndexChanged += new System.EventHandler(this.languageList_SelectedIndexChanged);
            this.languageList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.languageList_DrawItem);
            this.languageList.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.languageList_CustomItemDisplayText);
            this.languageList.DoubleClick += new System.EventHandler(this.languageList_DoubleClick);
            // 
            // searchControl
            // 
            this.searchControl.Client = this.languageList;
            resources.ApplyResources(this.searchControl, "searchControl");
            this.searchControl.Name = "searchControl";
            // 
            // searchControl.Properties
            // 
            this.searchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControl.Properties.Client = this.languageList;
            this.searchControl.Properties.FindDelay = 100;
            this.searchControl.Properties.Padding = new System.Windows.Forms.Padding(2, 6, 2, 6);
            this.searchControl.StyleController = this.layoutControl1;
            this.searchControl.TextChanged += new System.EventHandler(this.searchControl_TextChanged);
            // 
            // instructionsLabel
            // 
            resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.instructionsLabelLayoutItem,
            this.searchControlLayoutItem,
            this.languageListLayoutItem,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.spaceLeftOfButtons,
            this.spaceBetweenButtons,
            this.spaceBelowInstructions,
            this.spaceAboveButtons,
            this.marginTop,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.spaceBelowSearchControl});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(292, 438);
            this.Root.TextVisible = false;
            // 
            // instructionsLabelLayoutItem
            // 
            this.instructionsLabelLayoutItem.Control = this.instructionsLabel;
            this.instructionsLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.instructionsLabelLayoutItem.Name = "instructionsLabelLayoutItem";
            this.instructionsLabelLayoutItem.Size = new System.Drawing.Size(270, 34);
            this.instructionsLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.instructionsLabelLayoutItem.TextVisible = false;
            // 
            // searchControlLayoutItem
            // 
            this.searchControlLayoutItem.Control = this.searchControl;
            this.searchControlLayoutItem.Location = new System.Drawing.Point(11, 52);
            this.searchControlLayoutItem.Name = "searchControlLayoutItem";
            this.searchControlLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.searchControlLayoutItem.Size = new System.Drawing.Size(270, 34);
            this.searchControlLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.searchControlLayoutItem.TextVisible = false;
            // 
            // languageListLayoutItem
            // 
            this.languageListLayoutItem.Control = this.languageList;
            this.languageListLayoutItem.Location = new System.Drawing.Point(11, 93);
            this.languageListLayoutItem.MaxSize = new System.Drawing.Size(270, 300);
            this.languageListLayoutItem.MinSize = new System.Drawing.Size(270, 300);
            this.languageListLayoutItem.Name = "languageListLayoutItem";
            this.languageListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.languageListLayoutItem.Size = new System.Drawing.Size(270, 300);
            this.languageListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.languageListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.languageListLayoutItem.TextVisible = false;
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(74, 404);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(125, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(125, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(125, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(206, 404);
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
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(11, 404);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(63, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBetweenButtons
            // 
            this.spaceBetweenButtons.AllowHotTrack = false;
            this.spaceBetweenButtons.Location = new System.Drawing.Point(199, 404);
            this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.Name = "spaceBetweenButtons";
            this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
            this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBelowInstructions
            // 
            this.spaceBelowInstructions.AllowHotTrack = false;
            this.spaceBelowInstructions.Location = new System.Drawing.Point(11, 45);
            this.spaceBelowInstructions.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBelowInstructions.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowInstructions.Name = "spaceBelowInstructions";
            this.spaceBelowInstructions.Size = new System.Drawing.Size(270, 7);
            this.spaceBelowInstructions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowInstructions.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveButtons
            // 
            this.spaceAboveButtons.AllowHotTrack = false;
            this.spaceAboveButtons.Location = new System.Drawing.Point(11, 393);
            this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.Name = "spaceAboveButtons";
            this.spaceAboveButtons.Size = new System.Drawing.Size(270, 11);
            this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(11, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Size = new System.Drawing.Size(270, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(11, 427);
            this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Size = new System.Drawing.Size(270, 11);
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
            this.marginLeft.Size = new System.Drawing.Size(11, 438);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(281, 0);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Size = new System.Drawing.Size(11, 438);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBelowSearchControl
            // 
            this.spaceBelowSearchControl.AllowHotTrack = false;
            this.spaceBelowSearchControl.Location = new System.Drawing.Point(11, 86);
            this.spaceBelowSearchControl.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBelowSearchControl.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowSearchControl.Name = "spaceBelowSearchControl";
            this.spaceBelowSearchControl.Size = new System.Drawing.Size(270, 7);
            this.spaceBelowSearchControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowSearchControl.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ChangeLanguageForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeLanguageForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.languageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionsLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSearchControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl instructionsLabel;
        private DevExpress.XtraLayout.LayoutControlItem instructionsLabelLayoutItem;
        private DevExpress.XtraEditors.SearchControl searchControl;
        private DevExpress.XtraLayout.LayoutControlItem searchControlLayoutItem;
        private DevExpress.XtraEditors.ListBoxControl languageList;
        private DevExpress.XtraLayout.LayoutControlItem languageListLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowInstructions;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowSearchControl;
    }
}
