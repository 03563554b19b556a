namespace PowerPointAddIn
{
    partial class ConsolidateMastersForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolidateMastersForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.removeTargetMasterButton = new DevExpress.XtraEditors.SimpleButton();
            this.addTargetMasterButton = new DevExpress.XtraEditors.SimpleButton();
            this.targetMasterList = new DevExpress.XtraEditors.ListBoxControl();
            this.removeSourceMasterButton = new DevExpress.XtraEditors.SimpleButton();
            this.addSourceMasterButton = new DevExpress.XtraEditors.SimpleButton();
            this.sourceMastersList = new DevExpress.XtraEditors.ListBoxControl();
            this.allMastersList = new DevExpress.XtraEditors.ListBoxControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.tagWithCommentsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBetweenButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tagWithCommentsLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.space1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.helpLinkLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.listBoxesGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.spaceRightOfSlideMasters = new DevExpress.XtraLayout.EmptySpaceItem();
            this.allMastersListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sourceMastersGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sourceMastersListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addSourceMasterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeSourceMasterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfSourceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveSourceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBetweenSourceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.targetMasterGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.targetMasterListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addTargetMasterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeTargetMasterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfTargetButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveTargetButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBetweenTargetButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBetweenSourceAndTarget = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allMastersList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagWithCommentsCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagWithCommentsLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.space1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxesGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSlideMasters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allMastersListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSourceMasterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeSourceMasterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSourceButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveSourceButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenSourceButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addTargetMasterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeTargetMasterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfTargetButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveTargetButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenTargetButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenSourceAndTarget)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.removeTargetMasterButton);
            this.layoutControl1.Controls.Add(this.addTargetMasterButton);
            this.layoutControl1.Controls.Add(this.targetMasterList);
            this.layoutControl1.Controls.Add(this.removeSourceMasterButton);
            this.layoutControl1.Controls.Add(this.addSourceMasterButton);
            this.layoutControl1.Controls.Add(this.sourceMastersList);
            this.layoutControl1.Controls.Add(this.allMastersList);
            this.layoutControl1.Controls.Add(this.helpLink);
            this.layoutControl1.Controls.Add(this.tagWithCommentsCheck);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(960, 80, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // removeTargetMasterButton
            // 
            this.removeTargetMasterButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.removeTargetMasterButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.Cross;
            this.removeTargetMasterButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.removeTargetMasterButton, "removeTargetMasterButton");
            this.removeTargetMasterButton.Name = "removeTargetMasterButton";
            this.removeTargetMasterButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.removeTargetMasterButton.StyleController = this.layoutControl1;
            this.removeTargetMasterButton.Click += new System.EventHandler(this.removeTargetMasterButton_Click);
            // 
            // addTargetMasterButton
            // 
            this.addTargetMasterButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.addTargetMasterButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.Cross;
            this.addTargetMasterButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.addTargetMasterButton, "addTargetMasterButton");
            this.addTargetMasterButton.Name = "addTargetMasterButton";
            this.addTargetMasterButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.addTargetMasterButton.StyleController = this.layoutControl1;
            this.addTargetMasterButton.Click += new System.EventHandler(this.addTargetMasterButton_Click);
            // 
            // targetMasterList
            // 
            this.targetMasterList.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.targetMasterList.Appearance.Options.UseTextOptions = true;
            this.targetMasterList.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.targetMasterList, "targetMasterList");
            this.targetMasterList.Name = "targetMasterList";
            this.targetMasterList.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            this.targetMasterList.StyleController = this.layoutControl1;
            this.targetMasterList.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.ListBoxControl_CustomItemDisplayText);
            // 
            // removeSourceMasterButton
            // 
            this.removeSourceMasterButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.removeSourceMasterButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.Cross;
            this.removeSourceMasterButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.removeSourceMasterButton, "removeSourceMasterButton");
            this.removeSourceMasterButton.Name = "removeSourceMasterButton";
            this.removeSourceMasterButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.removeSourceMasterButton.StyleController = this.layoutControl1;
            this.removeSourceMasterButton.Click += new System.EventHandler(this.removeSourceMasterButton_Click);
            // 
            // addSourceMasterButton
            // 
            this.addSourceMasterButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.addSourceMasterButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.Cross;
            this.addSourceMasterButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.addSourceMasterButton, "addSourceMasterButton");
            this.addSourceMasterButton.Name = "addSourceMasterButton";
            this.addSourceMasterButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.addSourceMasterButton.StyleController = this.layoutControl1;
            this.addSourceMasterButton.Click += new System.EventHandler(this.addSourceMasterButton_Click);
            // 
            // sourceMastersList
            // 
            this.sourceMastersList.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.sourceMastersList.Appearance.Options.UseTextOptions = true;
            this.sourceMastersList.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.sourceMastersList, "sourceMastersList");
            this.sourceMastersList.Name = "sourceMastersList";
            this.sourceMastersList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.sourceMastersList.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            this.sourceMastersList.StyleController = this.layoutControl1;
            this.sourceMastersList.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.ListBoxControl_CustomItemDisplayText);
            this.sourceMastersList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBoxControl_KeyDown);
            // 
            // allMastersList
            // 
            this.allMastersList.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.allMastersList.Appearance.Options.UseTextOptions = true;
            this.allMastersList.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.allMastersList, "allMastersList");
            this.allMastersList.Name = "allMastersList";
            this.allMastersList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.allMastersList.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            this.allMastersList.StyleController = this.layoutControl1;
            this.allMastersList.SelectedIndexChanged += new System.EventHandler(this.ListBoxControl_SelectedIndexChanged);
            this.allMastersList.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.ListBoxControl_CustomItemDisplayText);
            this.allMastersList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBoxControl_KeyDown);
            // 
            // helpLink
            // 
            resources.ApplyResources(this.helpLink, "helpLink");
            this.helpLink.Name = "helpLink";
            this.helpLink.StyleController = this.layoutControl1;
            this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
            // 
            // tagWithCommentsCheck
            // 
            resources.ApplyResources(this.tagWithCommentsCheck, "tagWithCommentsCheck");
            this.tagWithCommentsCheck.Name = "tagWithCommentsCheck";
            this.tagWithCommentsCheck.Properties.Caption = resources.GetString("tagWithCommentsCheck.Properties.Caption");
            this.tagWithCommentsCheck.StyleController = this.layoutControl1;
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
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.marginTop,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.spaceBetweenButtons,
            this.spaceLeftOfButtons,
            this.spaceAboveButtons,
            this.tagWithCommentsLayoutItem,
            this.space1,
            this.listBoxesGroup,
            this.helpLinkLayoutItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.Root.Size = new System.Drawing.Size(704, 469);
            this.Root.TextVisible = false;
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(11, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.marginTop.Size = new System.Drawing.Size(682, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 458);
            this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.marginBottom.Size = new System.Drawing.Size(704, 11);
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
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.marginLeft.Size = new System.Drawing.Size(11, 458);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(693, 0);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.marginRight.Size = new System.Drawing.Size(11, 458);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(404, 435);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(1, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(207, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(618, 435);
            this.cancelButtonLayoutItem.MaxSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.MinSize = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
            this.cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // spaceBetweenButtons
            // 
            this.spaceBetweenButtons.AllowHotTrack = false;
            this.spaceBetweenButtons.Location = new System.Drawing.Point(611, 435);
            this.spaceBetweenButtons.MaxSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceBetweenButtons.Name = "spaceBetweenButtons";
            this.spaceBetweenButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.spaceBetweenButtons.Size = new System.Drawing.Size(7, 23);
            this.spaceBetweenButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceLeftOfButtons
            // 
            this.spaceLeftOfButtons.AllowHotTrack = false;
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(120, 435);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(284, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveButtons
            // 
            this.spaceAboveButtons.AllowHotTrack = false;
            this.spaceAboveButtons.Location = new System.Drawing.Point(11, 424);
            this.spaceAboveButtons.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveButtons.Name = "spaceAboveButtons";
            this.spaceAboveButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.spaceAboveButtons.Size = new System.Drawing.Size(682, 11);
            this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tagWithCommentsLayoutItem
            // 
            this.tagWithCommentsLayoutItem.Control = this.tagWithCommentsCheck;
            this.tagWithCommentsLayoutItem.Location = new System.Drawing.Point(11, 401);
            this.tagWithCommentsLayoutItem.Name = "tagWithCommentsLayoutItem";
            this.tagWithCommentsLayoutItem.Size = new System.Drawing.Size(682, 23);
            this.tagWithCommentsLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.tagWithCommentsLayoutItem.TextVisible = false;
            // 
            // space1
            // 
            this.space1.AllowHotTrack = false;
            this.space1.Location = new System.Drawing.Point(11, 394);
            this.space1.MaxSize = new System.Drawing.Size(1, 7);
            this.space1.MinSize = new System.Drawing.Size(1, 7);
            this.space1.Name = "space1";
            this.space1.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.space1.Size = new System.Drawing.Size(682, 7);
            this.space1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.space1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // helpLinkLayoutItem
            // 
            this.helpLinkLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.helpLinkLayoutItem.Control = this.helpLink;
            this.helpLinkLayoutItem.Location = new System.Drawing.Point(11, 435);
            this.helpLinkLayoutItem.Name = "helpLinkLayoutItem";
            this.helpLinkLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.helpLinkLayoutItem.Size = new System.Drawing.Size(109, 23);
            this.helpLinkLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpLinkLayoutItem.TextVisible = false;
            // 
            // listBoxesGroup
            // 
            this.listBoxesGroup.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.listBoxesGroup.GroupBordersVisible = false;
            this.listBoxesGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.spaceRightOfSlideMasters,
            this.allMastersListLayoutItem,
            this.sourceMastersGroup,
            this.targetMasterGroup});
            this.listBoxesGroup.Location = new System.Drawing.Point(11, 11);
            this.listBoxesGroup.Name = "listBoxesGroup";
            this.listBoxesGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.listBoxesGroup.Size = new System.Drawing.Size(682, 383);
            this.listBoxesGroup.TextVisible = false;
            // 
            // spaceRightOfSlideMasters
            // 
            this.spaceRightOfSlideMasters.AllowHotTrack = false;
            this.spaceRightOfSlideMasters.Location = new System.Drawing.Point(313, 0);
            this.spaceRightOfSlideMasters.MaxSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfSlideMasters.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfSlideMasters.Name = "spaceRightOfSlideMasters";
            this.spaceRightOfSlideMasters.Size = new System.Drawing.Size(7, 383);
            this.spaceRightOfSlideMasters.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfSlideMasters.TextSize = new System.Drawing.Size(0, 0);
            // 
            // allMastersListLayoutItem
            // 
            this.allMastersListLayoutItem.Control = this.allMastersList;
            this.allMastersListLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.allMastersListLayoutItem.MinSize = new System.Drawing.Size(313, 254);
            this.allMastersListLayoutItem.Name = "allMastersListLayoutItem";
            this.allMastersListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.allMastersListLayoutItem.Size = new System.Drawing.Size(313, 383);
            this.allMastersListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.allMastersListLayoutItem, "allMastersListLayoutItem");
            this.allMastersListLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.allMastersListLayoutItem.TextSize = new System.Drawing.Size(110, 15);
            // 
            // sourceMastersGroup
            // 
            this.sourceMastersGroup.GroupBordersVisible = false;
            this.sourceMastersGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.sourceMastersListLayoutItem,
            this.addSourceMasterLayoutItem,
            this.removeSourceMasterLayoutItem,
            this.spaceRightOfSourceButtons,
            this.spaceAboveSourceButtons,
            this.spaceBetweenSourceButtons});
            this.sourceMastersGroup.Location = new System.Drawing.Point(320, 0);
            this.sourceMastersGroup.Name = "sourceMastersGroup";
            this.sourceMastersGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.sourceMastersGroup.Size = new System.Drawing.Size(362, 305);
            // 
            // sourceMastersListLayoutItem
            // 
            this.sourceMastersListLayoutItem.Control = this.sourceMastersList;
            this.sourceMastersListLayoutItem.Location = new System.Drawing.Point(49, 0);
            this.sourceMastersListLayoutItem.MinSize = new System.Drawing.Size(313, 305);
            this.sourceMastersListLayoutItem.Name = "sourceMastersListLayoutItem";
            this.sourceMastersListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.sourceMastersListLayoutItem.Size = new System.Drawing.Size(313, 305);
            this.sourceMastersListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.sourceMastersListLayoutItem, "sourceMastersListLayoutItem");
            this.sourceMastersListLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.sourceMastersListLayoutItem.TextSize = new System.Drawing.Size(110, 15);
            // 
            // addSourceMasterLayoutItem
            // 
            this.addSourceMasterLayoutItem.Control = this.addSourceMasterButton;
            this.addSourceMasterLayoutItem.Location = new System.Drawing.Point(0, 20);
            this.addSourceMasterLayoutItem.Name = "addSourceMasterLayoutItem";
            this.addSourceMasterLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.addSourceMasterLayoutItem.Size = new System.Drawing.Size(42, 22);
            this.addSourceMasterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.addSourceMasterLayoutItem.TextVisible = false;
            // 
            // removeSourceMasterLayoutItem
            // 
            this.removeSourceMasterLayoutItem.Control = this.removeSourceMasterButton;
            this.removeSourceMasterLayoutItem.Location = new System.Drawing.Point(0, 49);
            this.removeSourceMasterLayoutItem.Name = "removeSourceMasterLayoutItem";
            this.removeSourceMasterLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.removeSourceMasterLayoutItem.Size = new System.Drawing.Size(42, 256);
            this.removeSourceMasterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeSourceMasterLayoutItem.TextVisible = false;
            // 
            // spaceRightOfSourceButtons
            // 
            this.spaceRightOfSourceButtons.AllowHotTrack = false;
            this.spaceRightOfSourceButtons.Location = new System.Drawing.Point(42, 0);
            this.spaceRightOfSourceButtons.MaxSize = new System.Drawing.Size(7, 0);
            this.spaceRightOfSourceButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfSourceButtons.Name = "spaceRightOfSourceButtons";
            this.spaceRightOfSourceButtons.Size = new System.Drawing.Size(7, 305);
            this.spaceRightOfSourceButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfSourceButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveSourceButtons
            // 
            this.spaceAboveSourceButtons.AllowHotTrack = false;
            this.spaceAboveSourceButtons.Location = new System.Drawing.Point(0, 0);
            this.spaceAboveSourceButtons.MaxSize = new System.Drawing.Size(42, 20);
            this.spaceAboveSourceButtons.MinSize = new System.Drawing.Size(42, 20);
            this.spaceAboveSourceButtons.Name = "spaceAboveSourceButtons";
            this.spaceAboveSourceButtons.Size = new System.Drawing.Size(42, 20);
            this.spaceAboveSourceButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveSourceButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBetweenSourceButtons
            // 
            this.spaceBetweenSourceButtons.AllowHotTrack = false;
            this.spaceBetweenSourceButtons.Location = new System.Drawing.Point(0, 42);
            this.spaceBetweenSourceButtons.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenSourceButtons.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenSourceButtons.Name = "spaceBetweenSourceButtons";
            this.spaceBetweenSourceButtons.Size = new System.Drawing.Size(42, 7);
            this.spaceBetweenSourceButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenSourceButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // targetMasterGroup
            // 
            this.targetMasterGroup.GroupBordersVisible = false;
            this.targetMasterGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.targetMasterListLayoutItem,
            this.addTargetMasterLayoutItem,
            this.removeTargetMasterLayoutItem,
            this.spaceRightOfTargetButtons,
            this.spaceAboveTargetButtons,
            this.spaceBetweenTargetButtons,
            this.spaceBetweenSourceAndTarget});
            this.targetMasterGroup.Location = new System.Drawing.Point(320, 305);
            this.targetMasterGroup.Name = "targetMasterGroup";
            this.targetMasterGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.targetMasterGroup.Size = new System.Drawing.Size(362, 78);
            this.targetMasterGroup.TextVisible = false;
            // 
            // targetMasterListLayoutItem
            // 
            this.targetMasterListLayoutItem.Control = this.targetMasterList;
            this.targetMasterListLayoutItem.Location = new System.Drawing.Point(49, 7);
            this.targetMasterListLayoutItem.MinSize = new System.Drawing.Size(250, 1);
            this.targetMasterListLayoutItem.Name = "targetMasterListLayoutItem";
            this.targetMasterListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.targetMasterListLayoutItem.Size = new System.Drawing.Size(313, 71);
            this.targetMasterListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.targetMasterListLayoutItem, "targetMasterListLayoutItem");
            this.targetMasterListLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.targetMasterListLayoutItem.TextSize = new System.Drawing.Size(110, 15);
            // 
            // addTargetMasterLayoutItem
            // 
            this.addTargetMasterLayoutItem.Control = this.addTargetMasterButton;
            this.addTargetMasterLayoutItem.Location = new System.Drawing.Point(0, 27);
            this.addTargetMasterLayoutItem.Name = "addTargetMasterLayoutItem";
            this.addTargetMasterLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.addTargetMasterLayoutItem.Size = new System.Drawing.Size(42, 22);
            this.addTargetMasterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.addTargetMasterLayoutItem.TextVisible = false;
            // 
            // removeTargetMasterLayoutItem
            // 
            this.removeTargetMasterLayoutItem.Control = this.removeTargetMasterButton;
            this.removeTargetMasterLayoutItem.Location = new System.Drawing.Point(0, 56);
            this.removeTargetMasterLayoutItem.Name = "removeTargetMasterLayoutItem";
            this.removeTargetMasterLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.removeTargetMasterLayoutItem.Size = new System.Drawing.Size(42, 22);
            this.removeTargetMasterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeTargetMasterLayoutItem.TextVisible = false;
            // 
            // spaceRightOfTargetButtons
            // 
            this.spaceRightOfTargetButtons.AllowHotTrack = false;
            this.spaceRightOfTargetButtons.Location = new System.Drawing.Point(42, 7);
            this.spaceRightOfTargetButtons.MaxSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfTargetButtons.MinSize = new System.Drawing.Size(7, 1);
            this.spaceRightOfTargetButtons.Name = "spaceRightOfTargetButtons";
            this.spaceRightOfTargetButtons.Size = new System.Drawing.Size(7, 71);
            this.spaceRightOfTargetButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfTargetButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveTargetButtons
            // 
            this.spaceAboveTargetButtons.AllowHotTrack = false;
            this.spaceAboveTargetButtons.Location = new System.Drawing.Point(0, 7);
            this.spaceAboveTargetButtons.MaxSize = new System.Drawing.Size(42, 20);
            this.spaceAboveTargetButtons.MinSize = new System.Drawing.Size(42, 20);
            this.spaceAboveTargetButtons.Name = "spaceAboveTargetButtons";
            this.spaceAboveTargetButtons.Size = new System.Drawing.Size(42, 20);
            this.spaceAboveTargetButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveTargetButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBetweenTargetButtons
            // 
            this.spaceBetweenTargetButtons.AllowHotTrack = false;
            this.spaceBetweenTargetButtons.Location = new System.Drawing.Point(0, 49);
            this.spaceBetweenTargetButtons.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenTargetButtons.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenTargetButtons.Name = "spaceBetweenTargetButtons";
            this.spaceBetweenTargetButtons.Size = new System.Drawing.Size(42, 7);
            this.spaceBetweenTargetButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenTargetButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBetweenSourceAndTarget
            // 
            this.spaceBetweenSourceAndTarget.AllowHotTrack = false;
            this.spaceBetweenSourceAndTarget.Location = new System.Drawing.Point(0, 0);
            this.spaceBetweenSourceAndTarget.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenSourceAndTarget.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBetweenSourceAndTarget.Name = "spaceBetweenSourceAndTarget";
            this.spaceBetweenSourceAndTarget.Size = new System.Drawing.Size(362, 7);
            this.spaceBetweenSourceAndTarget.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBetweenSourceAndTarget.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ConsolidateMastersForm
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConsolidateMastersForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allMastersList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagWithCommentsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagWithCommentsLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.space1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxesGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSlideMasters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allMastersListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMastersListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSourceMasterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeSourceMasterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSourceButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveSourceButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenSourceButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMasterListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addTargetMasterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeTargetMasterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfTargetButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveTargetButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenTargetButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBetweenSourceAndTarget)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
        private DevExpress.XtraLayout.EmptySpaceItem space1;
        private DevExpress.XtraEditors.CheckEdit tagWithCommentsCheck;
        private DevExpress.XtraLayout.LayoutControlItem tagWithCommentsLayoutItem;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        private DevExpress.XtraLayout.LayoutControlItem helpLinkLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup listBoxesGroup;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfSlideMasters;
        private DevExpress.XtraEditors.ListBoxControl allMastersList;
        private DevExpress.XtraEditors.ListBoxControl sourceMastersList;
        private DevExpress.XtraLayout.LayoutControlItem allMastersListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup sourceMastersGroup;
        private DevExpress.XtraLayout.LayoutControlItem sourceMastersListLayoutItem;
        private DevExpress.XtraEditors.SimpleButton addSourceMasterButton;
        private DevExpress.XtraLayout.LayoutControlItem addSourceMasterLayoutItem;
        private DevExpress.XtraEditors.SimpleButton removeSourceMasterButton;
        private DevExpress.XtraLayout.LayoutControlItem removeSourceMasterLayoutItem;
        private DevExpress.XtraEditors.ListBoxControl targetMasterList;
        private DevExpress.XtraLayout.LayoutControlGroup targetMasterGroup;
        private DevExpress.XtraLayout.LayoutControlItem targetMasterListLayoutItem;
        private DevExpress.XtraEditors.SimpleButton addTargetMasterButton;
        private DevExpress.XtraLayout.LayoutControlItem addTargetMasterLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfSourceButtons;
        private DevExpress.XtraEditors.SimpleButton removeTargetMasterButton;
        private DevExpress.XtraLayout.LayoutControlItem removeTargetMasterLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfTargetButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveSourceButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveTargetButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenSourceButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenTargetButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBetweenSourceAndTarget;
    }
}
