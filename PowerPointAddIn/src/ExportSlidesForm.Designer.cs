namespace PowerPointAddIn
{
    partial class ExportSlidesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSlidesForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.pixelDimensionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.resolutionText = new DevExpress.XtraEditors.TextEdit();
            this.crossLabel = new DevExpress.XtraEditors.LabelControl();
            this.heightText = new DevExpress.XtraEditors.TextEdit();
            this.widthText = new DevExpress.XtraEditors.TextEdit();
            this.sizeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitsDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            this.imageSizeHeading = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.formatDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            this.selectedSlidesLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.selectedSlidesLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.formatDropdownLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowSelectedSlides = new DevExpress.XtraLayout.EmptySpaceItem();
            this.exportButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.imageSizeHeadingLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitsDropdownLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowImageSizeHeading = new DevExpress.XtraLayout.EmptySpaceItem();
            this.sizeComboLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowFormat = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceRightOfUnits = new DevExpress.XtraLayout.EmptySpaceItem();
            this.widthTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.heightTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfWidth = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveHelpLink = new DevExpress.XtraLayout.EmptySpaceItem();
            this.crossLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfCross = new DevExpress.XtraLayout.EmptySpaceItem();
            this.resolutionTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfHeight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAbovePixelDimensions = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pixelDimensionsLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSlidesLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatDropdownLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSelectedSlides)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSizeHeadingLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsDropdownLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowImageSizeHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveHelpLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfCross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAbovePixelDimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelDimensionsLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.helpLink);
            this.layoutControl1.Controls.Add(this.pixelDimensionsLabel);
            this.layoutControl1.Controls.Add(this.resolutionText);
            this.layoutControl1.Controls.Add(this.crossLabel);
            this.layoutControl1.Controls.Add(this.heightText);
            this.layoutControl1.Controls.Add(this.widthText);
            this.layoutControl1.Controls.Add(this.sizeCombo);
            this.layoutControl1.Controls.Add(this.unitsDropdown);
            this.layoutControl1.Controls.Add(this.imageSizeHeading);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.exportButton);
            this.layoutControl1.Controls.Add(this.formatDropdown);
            this.layoutControl1.Controls.Add(this.selectedSlidesLabel);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(812, 221, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // helpLink
            // 
            resources.ApplyResources(this.helpLink, "helpLink");
            this.helpLink.Name = "helpLink";
            this.helpLink.StyleController = this.layoutControl1;
            this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
            // 
            // pixelDimensionsLabel
            // 
            resources.ApplyResources(this.pixelDimensionsLabel, "pixelDimensionsLabel");
            this.pixelDimensionsLabel.Name = "pixelDimensionsLabel";
            this.pixelDimensionsLabel.StyleController = this.layoutControl1;
            // 
            // resolutionText
            // 
            resources.ApplyResources(this.resolutionText, "resolutionText");
            this.resolutionText.Name = "resolutionText";
            this.resolutionText.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.resolutionText.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.resolutionText.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.resolutionText.Properties.MaskSettings.Set("mask", "####");
            this.resolutionText.StyleController = this.layoutControl1;
            this.resolutionText.EditValueChanged += new System.EventHandler(this.resolutionText_EditValueChanged);
            // 
            // crossLabel
            // 
            resources.ApplyResources(this.crossLabel, "crossLabel");
            this.crossLabel.Name = "crossLabel";
            this.crossLabel.StyleController = this.layoutControl1;
            // 
            // heightText
            // 
            resources.ApplyResources(this.heightText, "heightText");
            this.heightText.Name = "heightText";
            this.heightText.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.heightText.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.heightText.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.heightText.Properties.MaskSettings.Set("mask", "#####.########;");
            this.heightText.StyleController = this.layoutControl1;
            this.heightText.EditValueChanged += new System.EventHandler(this.heightText_EditValueChanged);
            // 
            // widthText
            // 
            resources.ApplyResources(this.widthText, "widthText");
            this.widthText.Name = "widthText";
            this.widthText.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.widthText.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.widthText.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.widthText.Properties.MaskSettings.Set("mask", "#####.########;");
            this.widthText.StyleController = this.layoutControl1;
            this.widthText.EditValueChanged += new System.EventHandler(this.widthText_EditValueChanged);
            // 
            // sizeCombo
            // 
            resources.ApplyResources(this.sizeCombo, "sizeCombo");
            this.sizeCombo.Name = "sizeCombo";
            this.sizeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sizeCombo.Properties.Buttons"))))});
            this.sizeCombo.Properties.MaxLength = 5;
            this.sizeCombo.StyleController = this.layoutControl1;
            this.sizeCombo.EditValueChanged += new System.EventHandler(this.sizeCombo_EditValueChanged);
            // 
            // unitsDropdown
            // 
            resources.ApplyResources(this.unitsDropdown, "unitsDropdown");
            this.unitsDropdown.Name = "unitsDropdown";
            this.unitsDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("unitsDropdown.Properties.Buttons"))))});
            this.unitsDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.unitsDropdown.StyleController = this.layoutControl1;
            this.unitsDropdown.SelectedIndexChanged += new System.EventHandler(this.unitsDropdown_SelectedIndexChanged);
            // 
            // imageSizeHeading
            // 
            this.imageSizeHeading.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageSizeHeading.Appearance.Font")));
            this.imageSizeHeading.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.imageSizeHeading, "imageSizeHeading");
            this.imageSizeHeading.Name = "imageSizeHeading";
            this.imageSizeHeading.StyleController = this.layoutControl1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            // 
            // exportButton
            // 
            this.exportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.StyleController = this.layoutControl1;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // formatDropdown
            // 
            resources.ApplyResources(this.formatDropdown, "formatDropdown");
            this.formatDropdown.Name = "formatDropdown";
            this.formatDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("formatDropdown.Properties.Buttons"))))});
            this.formatDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.formatDropdown.StyleController = this.layoutControl1;
            this.formatDropdown.SelectedIndexChanged += new System.EventHandler(this.formatDropdown_SelectedIndexChanged);
            // 
            // selectedSlidesLabel
            // 
            this.selectedSlidesLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedSlidesLabel.Appearance.Font")));
            this.selectedSlidesLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.selectedSlidesLabel, "selectedSlidesLabel");
            this.selectedSlidesLabel.Name = "selectedSlidesLabel";
            this.selectedSlidesLabel.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.selectedSlidesLabelLayoutItem,
            this.marginTop,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.formatDropdownLayoutItem,
            this.spaceBelowSelectedSlides,
            this.exportButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.spaceBetweenButtons,
            this.spaceLeftOfButtons,
            this.imageSizeHeadingLayoutItem,
            this.unitsDropdownLayoutItem,
            this.spaceBelowImageSizeHeading,
            this.sizeComboLayoutItem,
            this.spaceBelowFormat,
            this.spaceRightOfUnits,
            this.widthTextLayoutItem,
            this.heightTextLayoutItem,
            this.spaceRightOfWidth,
            this.spaceAboveHelpLink,
            this.crossLabelLayoutItem,
            this.spaceRightOfCross,
            this.resolutionTextLayoutItem,
            this.spaceRightOfHeight,
            this.spaceAbovePixelDimensions,
            this.pixelDimensionsLabelLayoutItem,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(446, 241);
            this.Root.TextVisible = false;
            // 
            // selectedSlidesLabelLayoutItem
            // 
            this.selectedSlidesLabelLayoutItem.Control = this.selectedSlidesLabel;
            this.selectedSlidesLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.selectedSlidesLabelLayoutItem.Name = "selectedSlidesLabelLayoutItem";
            this.selectedSlidesLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.selectedSlidesLabelLayoutItem.Size = new System.Drawing.Size(424, 15);
            this.selectedSlidesLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.selectedSlidesLabelLayoutItem.TextVisible = false;
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(11, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(0, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Size = new System.Drawing.Size(424, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(11, 229);
            this.marginBottom.MaxSize = new System.Drawing.Size(0, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Size = new System.Drawing.Size(424, 12);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 0);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 0);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Size = new System.Drawing.Size(11, 241);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(435, 0);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 0);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Size = new System.Drawing.Size(11, 241);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // formatDropdownLayoutItem
            // 
            this.formatDropdownLayoutItem.Control = this.formatDropdown;
            this.formatDropdownLayoutItem.Location = new System.Drawing.Point(11, 33);
            this.formatDropdownLayoutItem.MaxSize = new System.Drawing.Size(64, 42);
            this.formatDropdownLayoutItem.MinSize = new System.Drawing.Size(64, 42);
            this.formatDropdownLayoutItem.Name = "formatDropdownLayoutItem";
            this.formatDropdownLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.formatDropdownLayoutItem.Size = new System.Drawing.Size(424, 42);
            this.formatDropdownLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.formatDropdownLayoutItem, "formatDropdownLayoutItem");
            this.formatDropdownLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.formatDropdownLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.formatDropdownLayoutItem.TextSize = new System.Drawing.Size(41, 15);
            this.formatDropdownLayoutItem.TextToControlDistance = 5;
            // 
            // spaceBelowSelectedSlides
            // 
            this.spaceBelowSelectedSlides.AllowHotTrack = false;
            this.spaceBelowSelectedSlides.Location = new System.Drawing.Point(11, 26);
            this.spaceBelowSelectedSlides.MaxSize = new System.Drawing.Size(0, 7);
            this.spaceBelowSelectedSlides.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowSelectedSlides.Name = "spaceBelowSelectedSlides";
            this.spaceBelowSelectedSlides.Size = new System.Drawing.Size(424, 7);
            this.spaceBelowSelectedSlides.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowSelectedSlides.TextSize = new System.Drawing.Size(0, 0);
            // 
            // exportButtonLayoutItem
            // 
            this.exportButtonLayoutItem.Control = this.exportButton;
            this.exportButtonLayoutItem.Location = new System.Drawing.Point(278, 206);
            this.exportButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.exportButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.exportButtonLayoutItem.Name = "exportButtonLayoutItem";
            this.exportButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.exportButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.exportButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.exportButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.exportButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(360, 206);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // spaceBetweenButtons
            // 
            this.spaceBetweenButtons.AllowHotTrack = false;
            this.spaceBetweenButtons.Location = new System.Drawing.Point(353, 206);
            this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.Name = "spaceBetweenButtons";
            this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
            this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceLeftOfButtons
            // 
            this.spaceLeftOfButtons.AllowHotTrack = false;
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(11, 206);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(267, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // imageSizeHeadingLayoutItem
            // 
            this.imageSizeHeadingLayoutItem.Control = this.imageSizeHeading;
            this.imageSizeHeadingLayoutItem.Location = new System.Drawing.Point(11, 86);
            this.imageSizeHeadingLayoutItem.Name = "imageSizeHeadingLayoutItem";
            this.imageSizeHeadingLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.imageSizeHeadingLayoutItem.Size = new System.Drawing.Size(424, 15);
            this.imageSizeHeadingLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.imageSizeHeadingLayoutItem.TextVisible = false;
            // 
            // unitsDropdownLayoutItem
            // 
            this.unitsDropdownLayoutItem.Control = this.unitsDropdown;
            this.unitsDropdownLayoutItem.Location = new System.Drawing.Point(11, 108);
            this.unitsDropdownLayoutItem.MaxSize = new System.Drawing.Size(100, 42);
            this.unitsDropdownLayoutItem.MinSize = new System.Drawing.Size(100, 42);
            this.unitsDropdownLayoutItem.Name = "unitsDropdownLayoutItem";
            this.unitsDropdownLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.unitsDropdownLayoutItem.Size = new System.Drawing.Size(100, 42);
            this.unitsDropdownLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.unitsDropdownLayoutItem, "unitsDropdownLayoutItem");
            this.unitsDropdownLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.unitsDropdownLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.unitsDropdownLayoutItem.TextSize = new System.Drawing.Size(30, 15);
            this.unitsDropdownLayoutItem.TextToControlDistance = 5;
            // 
            // spaceBelowImageSizeHeading
            // 
            this.spaceBelowImageSizeHeading.AllowHotTrack = false;
            this.spaceBelowImageSizeHeading.Location = new System.Drawing.Point(11, 101);
            this.spaceBelowImageSizeHeading.MaxSize = new System.Drawing.Size(0, 7);
            this.spaceBelowImageSizeHeading.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowImageSizeHeading.Name = "spaceBelowImageSizeHeading";
            this.spaceBelowImageSizeHeading.Size = new System.Drawing.Size(424, 7);
            this.spaceBelowImageSizeHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowImageSizeHeading.TextSize = new System.Drawing.Size(0, 0);
            // 
            // sizeComboLayoutItem
            // 
            this.sizeComboLayoutItem.Control = this.sizeCombo;
            this.sizeComboLayoutItem.Location = new System.Drawing.Point(118, 108);
            this.sizeComboLayoutItem.MaxSize = new System.Drawing.Size(64, 42);
            this.sizeComboLayoutItem.MinSize = new System.Drawing.Size(64, 42);
            this.sizeComboLayoutItem.Name = "sizeComboLayoutItem";
            this.sizeComboLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.sizeComboLayoutItem.Size = new System.Drawing.Size(64, 42);
            this.sizeComboLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.sizeComboLayoutItem, "sizeComboLayoutItem");
            this.sizeComboLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.sizeComboLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.sizeComboLayoutItem.TextSize = new System.Drawing.Size(23, 15);
            this.sizeComboLayoutItem.TextToControlDistance = 5;
            // 
            // spaceBelowFormat
            // 
            this.spaceBelowFormat.AllowHotTrack = false;
            this.spaceBelowFormat.Location = new System.Drawing.Point(11, 75);
            this.spaceBelowFormat.MaxSize = new System.Drawing.Size(0, 11);
            this.spaceBelowFormat.MinSize = new System.Drawing.Size(1, 11);
            this.spaceBelowFormat.Name = "spaceBelowFormat";
            this.spaceBelowFormat.Size = new System.Drawing.Size(424, 11);
            this.spaceBelowFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowFormat.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceRightOfUnits
            // 
            this.spaceRightOfUnits.AllowHotTrack = false;
            this.spaceRightOfUnits.Location = new System.Drawing.Point(111, 108);
            this.spaceRightOfUnits.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceRightOfUnits.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfUnits.Name = "spaceRightOfUnits";
            this.spaceRightOfUnits.Size = new System.Drawing.Size(7, 42);
            this.spaceRightOfUnits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfUnits.TextSize = new System.Drawing.Size(0, 0);
            // 
            // widthTextLayoutItem
            // 
            this.widthTextLayoutItem.Control = this.widthText;
            this.widthTextLayoutItem.Location = new System.Drawing.Point(182, 108);
            this.widthTextLayoutItem.MaxSize = new System.Drawing.Size(64, 42);
            this.widthTextLayoutItem.MinSize = new System.Drawing.Size(64, 42);
            this.widthTextLayoutItem.Name = "widthTextLayoutItem";
            this.widthTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.widthTextLayoutItem.Size = new System.Drawing.Size(64, 42);
            this.widthTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.widthTextLayoutItem, "widthTextLayoutItem");
            this.widthTextLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.widthTextLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.widthTextLayoutItem.TextSize = new System.Drawing.Size(35, 15);
            this.widthTextLayoutItem.TextToControlDistance = 5;
            // 
            // heightTextLayoutItem
            // 
            this.heightTextLayoutItem.Control = this.heightText;
            this.heightTextLayoutItem.Location = new System.Drawing.Point(268, 108);
            this.heightTextLayoutItem.MaxSize = new System.Drawing.Size(64, 42);
            this.heightTextLayoutItem.MinSize = new System.Drawing.Size(64, 42);
            this.heightTextLayoutItem.Name = "heightTextLayoutItem";
            this.heightTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.heightTextLayoutItem.Size = new System.Drawing.Size(64, 42);
            this.heightTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.heightTextLayoutItem, "heightTextLayoutItem");
            this.heightTextLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.heightTextLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.heightTextLayoutItem.TextSize = new System.Drawing.Size(39, 15);
            this.heightTextLayoutItem.TextToControlDistance = 5;
            // 
            // spaceRightOfWidth
            // 
            this.spaceRightOfWidth.AllowHotTrack = false;
            this.spaceRightOfWidth.Location = new System.Drawing.Point(246, 108);
            this.spaceRightOfWidth.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceRightOfWidth.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfWidth.Name = "spaceRightOfWidth";
            this.spaceRightOfWidth.Size = new System.Drawing.Size(7, 42);
            this.spaceRightOfWidth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfWidth.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveHelpLink
            // 
            this.spaceAboveHelpLink.AllowHotTrack = false;
            this.spaceAboveHelpLink.Location = new System.Drawing.Point(11, 176);
            this.spaceAboveHelpLink.MaxSize = new System.Drawing.Size(361, 11);
            this.spaceAboveHelpLink.MinSize = new System.Drawing.Size(361, 11);
            this.spaceAboveHelpLink.Name = "spaceAboveHelpLink";
            this.spaceAboveHelpLink.Size = new System.Drawing.Size(424, 11);
            this.spaceAboveHelpLink.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveHelpLink.TextSize = new System.Drawing.Size(0, 0);
            // 
            // crossLabelLayoutItem
            // 
            this.crossLabelLayoutItem.Control = this.crossLabel;
            this.crossLabelLayoutItem.Location = new System.Drawing.Point(253, 108);
            this.crossLabelLayoutItem.Name = "crossLabelLayoutItem";
            this.crossLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.crossLabelLayoutItem.Size = new System.Drawing.Size(8, 42);
            resources.ApplyResources(this.crossLabelLayoutItem, "crossLabelLayoutItem");
            this.crossLabelLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.crossLabelLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.crossLabelLayoutItem.TextSize = new System.Drawing.Size(3, 15);
            this.crossLabelLayoutItem.TextToControlDistance = 5;
            // 
            // spaceRightOfCross
            // 
            this.spaceRightOfCross.AllowHotTrack = false;
            this.spaceRightOfCross.Location = new System.Drawing.Point(261, 108);
            this.spaceRightOfCross.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceRightOfCross.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfCross.Name = "spaceRightOfCross";
            this.spaceRightOfCross.Size = new System.Drawing.Size(7, 42);
            this.spaceRightOfCross.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfCross.TextSize = new System.Drawing.Size(0, 0);
            // 
            // resolutionTextLayoutItem
            // 
            this.resolutionTextLayoutItem.Control = this.resolutionText;
            this.resolutionTextLayoutItem.Location = new System.Drawing.Point(339, 108);
            this.resolutionTextLayoutItem.MaxSize = new System.Drawing.Size(96, 42);
            this.resolutionTextLayoutItem.MinSize = new System.Drawing.Size(96, 42);
            this.resolutionTextLayoutItem.Name = "resolutionTextLayoutItem";
            this.resolutionTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.resolutionTextLayoutItem.Size = new System.Drawing.Size(96, 42);
            this.resolutionTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.resolutionTextLayoutItem, "resolutionTextLayoutItem");
            this.resolutionTextLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.resolutionTextLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.resolutionTextLayoutItem.TextSize = new System.Drawing.Size(88, 15);
            this.resolutionTextLayoutItem.TextToControlDistance = 5;
            // 
            // spaceRightOfHeight
            // 
            this.spaceRightOfHeight.AllowHotTrack = false;
            this.spaceRightOfHeight.Location = new System.Drawing.Point(332, 108);
            this.spaceRightOfHeight.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceRightOfHeight.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfHeight.Name = "spaceRightOfHeight";
            this.spaceRightOfHeight.Size = new System.Drawing.Size(7, 42);
            this.spaceRightOfHeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfHeight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAbovePixelDimensions
            // 
            this.spaceAbovePixelDimensions.AllowHotTrack = false;
            this.spaceAbovePixelDimensions.Location = new System.Drawing.Point(11, 150);
            this.spaceAbovePixelDimensions.MaxSize = new System.Drawing.Size(0, 7);
            this.spaceAbovePixelDimensions.MinSize = new System.Drawing.Size(1, 7);
            this.spaceAbovePixelDimensions.Name = "spaceAbovePixelDimensions";
            this.spaceAbovePixelDimensions.Size = new System.Drawing.Size(424, 7);
            this.spaceAbovePixelDimensions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAbovePixelDimensions.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pixelDimensionsLabelLayoutItem
            // 
            this.pixelDimensionsLabelLayoutItem.Control = this.pixelDimensionsLabel;
            this.pixelDimensionsLabelLayoutItem.Location = new System.Drawing.Point(11, 157);
            this.pixelDimensionsLabelLayoutItem.Name = "pixelDimensionsLabelLayoutItem";
            this.pixelDimensionsLabelLayoutItem.Size = new System.Drawing.Size(424, 19);
            this.pixelDimensionsLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.pixelDimensionsLabelLayoutItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.helpLink;
            this.layoutControlItem1.Location = new System.Drawing.Point(11, 187);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(424, 19);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ExportSlidesForm
            // 
            this.AcceptButton = this.exportButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSlidesForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resolutionText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSlidesLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatDropdownLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowSelectedSlides)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSizeHeadingLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsDropdownLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowImageSizeHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveHelpLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfCross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAbovePixelDimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelDimensionsLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl selectedSlidesLabel;
        private DevExpress.XtraLayout.LayoutControlItem selectedSlidesLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraEditors.ComboBoxEdit formatDropdown;
        private DevExpress.XtraLayout.LayoutControlItem formatDropdownLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowSelectedSlides;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton exportButton;
        private DevExpress.XtraLayout.LayoutControlItem exportButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraEditors.LabelControl imageSizeHeading;
        private DevExpress.XtraLayout.LayoutControlItem imageSizeHeadingLayoutItem;
        private DevExpress.XtraEditors.ComboBoxEdit unitsDropdown;
        private DevExpress.XtraLayout.LayoutControlItem unitsDropdownLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowImageSizeHeading;
        private DevExpress.XtraEditors.ComboBoxEdit sizeCombo;
        private DevExpress.XtraLayout.LayoutControlItem sizeComboLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowFormat;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfUnits;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveHelpLink;
        private DevExpress.XtraEditors.TextEdit widthText;
        private DevExpress.XtraLayout.LayoutControlItem widthTextLayoutItem;
        private DevExpress.XtraEditors.TextEdit heightText;
        private DevExpress.XtraLayout.LayoutControlItem heightTextLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfWidth;
        private DevExpress.XtraEditors.LabelControl crossLabel;
        private DevExpress.XtraLayout.LayoutControlItem crossLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfCross;
        private DevExpress.XtraEditors.TextEdit resolutionText;
        private DevExpress.XtraLayout.LayoutControlItem resolutionTextLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfHeight;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAbovePixelDimensions;
        private DevExpress.XtraEditors.LabelControl pixelDimensionsLabel;
        private DevExpress.XtraLayout.LayoutControlItem pixelDimensionsLabelLayoutItem;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
