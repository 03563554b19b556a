namespace PowerPointAddIn
{
    partial class ReassignLayoutForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReassignLayoutForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sourceLayout = new DevExpress.XtraEditors.LabelControl();
            this.sourceLayoutLabel = new DevExpress.XtraEditors.LabelControl();
            this.slidesDropdown = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            this.slideMasterDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.slideMasterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonSpacer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.slidesLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.sourceLayoutLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sourceLayoutLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowSourceLayout = new DevExpress.XtraLayout.EmptySpaceItem();
            this.warningImages = new DevExpress.Utils.DPIAwareImageCollection(this.components);
            this.spaceBelowSourceLayoutLabel = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slidesDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideMasterDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideMasterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidesLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLayoutLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLayoutLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSourceLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSourceLayoutLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.sourceLayout);
            this.layoutControl1.Controls.Add(this.sourceLayoutLabel);
            this.layoutControl1.Controls.Add(this.slidesDropdown);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.layoutDropdown);
            this.layoutControl1.Controls.Add(this.slideMasterDropdown);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(942, 287, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // sourceLayout
            // 
            resources.ApplyResources(this.sourceLayout, "sourceLayout");
            this.sourceLayout.Name = "sourceLayout";
            this.sourceLayout.StyleController = this.layoutControl1;
            // 
            // sourceLayoutLabel
            // 
            resources.ApplyResources(this.sourceLayoutLabel, "sourceLayoutLabel");
            this.sourceLayoutLabel.Name = "sourceLayoutLabel";
            this.sourceLayoutLabel.StyleController = this.layoutControl1;
            // 
            // slidesDropdown
            // 
            resources.ApplyResources(this.slidesDropdown, "slidesDropdown");
            this.slidesDropdown.Name = "slidesDropdown";
            this.slidesDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("slidesDropdown.Properties.Buttons"))))});
            this.slidesDropdown.StyleController = this.layoutControl1;
            this.slidesDropdown.EditValueChanged += new System.EventHandler(this.slidesDropdown_EditValueChanged);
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
            // 
            // layoutDropdown
            // 
            resources.ApplyResources(this.layoutDropdown, "layoutDropdown");
            this.layoutDropdown.Name = "layoutDropdown";
            this.layoutDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layoutDropdown.Properties.Buttons"))))});
            this.layoutDropdown.Properties.NullValuePrompt = resources.GetString("layoutDropdown.Properties.NullValuePrompt");
            this.layoutDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layoutDropdown.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.ComboBoxEdit_Properties_CustomItemDisplayText);
            this.layoutDropdown.StyleController = this.layoutControl1;
            this.layoutDropdown.SelectedIndexChanged += new System.EventHandler(this.layoutDropdown_SelectedIndexChanged);
            this.layoutDropdown.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.ComboBoxEdit_CustomDisplayText);
            // 
            // slideMasterDropdown
            // 
            resources.ApplyResources(this.slideMasterDropdown, "slideMasterDropdown");
            this.slideMasterDropdown.Name = "slideMasterDropdown";
            this.slideMasterDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("slideMasterDropdown.Properties.Buttons"))))});
            this.slideMasterDropdown.Properties.NullValuePrompt = resources.GetString("slideMasterDropdown.Properties.NullValuePrompt");
            this.slideMasterDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.slideMasterDropdown.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.ComboBoxEdit_Properties_CustomItemDisplayText);
            this.slideMasterDropdown.StyleController = this.layoutControl1;
            this.slideMasterDropdown.SelectedIndexChanged += new System.EventHandler(this.slideMasterDropdown_SelectedIndexChanged);
            this.slideMasterDropdown.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.ComboBoxEdit_CustomDisplayText);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.slideMasterLayoutItem,
            this.emptySpaceItem1,
            this.layoutLayoutItem,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.marginTop,
            this.buttonSpacer,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.slidesLayoutItem,
            this.emptySpaceItem2,
            this.sourceLayoutLabelLayoutItem,
            this.sourceLayoutLayoutItem,
            this.spaceBelowSourceLayout,
            this.spaceBelowSourceLayoutLabel});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(422, 238);
            this.Root.TextVisible = false;
            // 
            // slideMasterLayoutItem
            // 
            this.slideMasterLayoutItem.Control = this.slideMasterDropdown;
            this.slideMasterLayoutItem.Location = new System.Drawing.Point(11, 106);
            this.slideMasterLayoutItem.MaxSize = new System.Drawing.Size(0, 40);
            this.slideMasterLayoutItem.MinSize = new System.Drawing.Size(400, 40);
            this.slideMasterLayoutItem.Name = "slideMasterLayoutItem";
            this.slideMasterLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.slideMasterLayoutItem.Size = new System.Drawing.Size(400, 40);
            this.slideMasterLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.slideMasterLayoutItem, "slideMasterLayoutItem");
            this.slideMasterLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.slideMasterLayoutItem.TextSize = new System.Drawing.Size(93, 15);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(11, 204);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(163, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutLayoutItem
            // 
            this.layoutLayoutItem.Control = this.layoutDropdown;
            this.layoutLayoutItem.Location = new System.Drawing.Point(11, 153);
            this.layoutLayoutItem.Name = "layoutLayoutItem";
            this.layoutLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutLayoutItem.Size = new System.Drawing.Size(400, 40);
            resources.ApplyResources(this.layoutLayoutItem, "layoutLayoutItem");
            this.layoutLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutLayoutItem.TextSize = new System.Drawing.Size(93, 15);
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(174, 204);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(1, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(155, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(336, 204);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(11, 227);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(400, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 227);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(411, 11);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(11, 227);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(422, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // buttonSpacer
            // 
            this.buttonSpacer.AllowHotTrack = false;
            this.buttonSpacer.Location = new System.Drawing.Point(329, 204);
            this.buttonSpacer.MaxSize = new System.Drawing.Size(7, 7);
            this.buttonSpacer.MinSize = new System.Drawing.Size(7, 7);
            this.buttonSpacer.Name = "buttonSpacer";
            this.buttonSpacer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.buttonSpacer.Size = new System.Drawing.Size(7, 23);
            this.buttonSpacer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buttonSpacer.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(11, 193);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(11, 11);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(11, 11);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem3.Size = new System.Drawing.Size(400, 11);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(11, 146);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(400, 7);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // slidesLayoutItem
            // 
            this.slidesLayoutItem.Control = this.slidesDropdown;
            this.slidesLayoutItem.Location = new System.Drawing.Point(11, 59);
            this.slidesLayoutItem.Name = "slidesLayoutItem";
            this.slidesLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.slidesLayoutItem.Size = new System.Drawing.Size(400, 40);
            resources.ApplyResources(this.slidesLayoutItem, "slidesLayoutItem");
            this.slidesLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.slidesLayoutItem.TextSize = new System.Drawing.Size(93, 15);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(11, 99);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(7, 8);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(400, 7);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // sourceLayoutLabelLayoutItem
            // 
            this.sourceLayoutLabelLayoutItem.Control = this.sourceLayoutLabel;
            this.sourceLayoutLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.sourceLayoutLabelLayoutItem.Name = "sourceLayoutLabelLayoutItem";
            this.sourceLayoutLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.sourceLayoutLabelLayoutItem.Size = new System.Drawing.Size(400, 15);
            this.sourceLayoutLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.sourceLayoutLabelLayoutItem.TextVisible = false;
            // 
            // sourceLayoutLayoutItem
            // 
            this.sourceLayoutLayoutItem.Control = this.sourceLayout;
            this.sourceLayoutLayoutItem.Location = new System.Drawing.Point(11, 33);
            this.sourceLayoutLayoutItem.Name = "sourceLayoutLayoutItem";
            this.sourceLayoutLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.sourceLayoutLayoutItem.Size = new System.Drawing.Size(400, 15);
            this.sourceLayoutLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.sourceLayoutLayoutItem.TextVisible = false;
            // 
            // spaceBelowSourceLayout
            // 
            this.spaceBelowSourceLayout.AllowHotTrack = false;
            this.spaceBelowSourceLayout.Location = new System.Drawing.Point(11, 48);
            this.spaceBelowSourceLayout.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceBelowSourceLayout.MinSize = new System.Drawing.Size(1, 11);
            this.spaceBelowSourceLayout.Name = "spaceBelowSourceLayout";
            this.spaceBelowSourceLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowSourceLayout.Size = new System.Drawing.Size(400, 11);
            this.spaceBelowSourceLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowSourceLayout.TextSize = new System.Drawing.Size(0, 0);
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
            // spaceBelowSourceLayoutLabel
            // 
            this.spaceBelowSourceLayoutLabel.AllowHotTrack = false;
            this.spaceBelowSourceLayoutLabel.Location = new System.Drawing.Point(11, 26);
            this.spaceBelowSourceLayoutLabel.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBelowSourceLayoutLabel.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowSourceLayoutLabel.Name = "spaceBelowSourceLayoutLabel";
            this.spaceBelowSourceLayoutLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowSourceLayoutLabel.Size = new System.Drawing.Size(400, 7);
            this.spaceBelowSourceLayoutLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowSourceLayoutLabel.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ReassignLayoutForm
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
            this.Name = "ReassignLayoutForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slidesDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideMasterDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideMasterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidesLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLayoutLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLayoutLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSourceLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSourceLayoutLabel)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit layoutDropdown;
        private DevExpress.XtraEditors.ComboBoxEdit slideMasterDropdown;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem slideMasterLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.Utils.DPIAwareImageCollection warningImages;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem buttonSpacer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckedComboBoxEdit slidesDropdown;
        private DevExpress.XtraLayout.LayoutControlItem slidesLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl sourceLayout;
        private DevExpress.XtraEditors.LabelControl sourceLayoutLabel;
        private DevExpress.XtraLayout.LayoutControlItem sourceLayoutLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem sourceLayoutLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowSourceLayout;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowSourceLayoutLabel;
    }
}
