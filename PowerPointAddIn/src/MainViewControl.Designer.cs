namespace PowerPointAddIn
{
    using PowerPointAddIn.Commands;

    internal partial class MainViewControl: ICommandContext
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerPointAddIn.MainViewControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            this.treelistSvgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.objectColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.sizeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.actionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.inspectorTreeList = new DevExpress.XtraTreeList.TreeList();
            this.inspectorNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.inspectorValueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.inspectorInfoColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.inspectorActionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.actionMenuRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.warningToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.popupManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.tabSelectCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.tabButtonImages = new DevExpress.Utils.DPIAwareImageCollection(this.components);
            this.belowNavSeparator = new DevExpress.XtraEditors.SeparatorControl();
            this.inspectorObjectName = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.fontsAndMediaTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.fontsAndMediaLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.warningColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemWarningIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.fontsAndMediaTreeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mastersTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mastersLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.mastersTreeList = new DevExpress.XtraTreeList.TreeList();
            this.masterNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.masterActionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.masterWarningColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mastersTreelistLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.fileReviewTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.fileReviewLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.fileReviewTreeList = new DevExpress.XtraTreeList.TreeList();
            this.fileReviewNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fileReviewWarningColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fileReviewActionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.fileReviewTreeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageAuditTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.imageAuditLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.imageAuditTreeList = new DevExpress.XtraTreeList.TreeList();
            this.imageAuditObjectColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageAuditSizeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageAuditInfoColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageAuditActionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemInfoIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.imageAuditTreeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.slideSelectTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.slideSelectLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.slideSelectModeCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.dpiAwareSelectModeSpacers = new DevExpress.Utils.DPIAwareImageCollection(this.components);
            this.slideSelectRefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.slideSelectTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.slideSelectMastersTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.slideSelectMastersTreeList = new DevExpress.XtraTreeList.TreeList();
            this.slideSelectMastersSlideColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectMastersMasterColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectMastersLayoutColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectMastersVisibilityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectTransitionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.slideSelectTransitionsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.slideSelectTransitionsSlideColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectTransitionsTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectTransitionsDurationColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slideSelectTransitionsAutoTimingColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.slideSelectRefreshLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.slideSelectTabControlLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBetweenSlideSelectButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.slideSelectModeComboLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceRightOfSlideSelectRefreshButton = new DevExpress.XtraLayout.EmptySpaceItem();
            this.coloursTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.coloursLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.coloursTreeList = new DevExpress.XtraTreeList.TreeList();
            this.coloursRawNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coloursNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coloursActionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coloursWarningColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.coloursTreelistLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusControl = new Valmeria.SharedAddIn.StatusControl();
            this.emptyInspectorLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.mainTreeLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.treeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBelowTabButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.belowNavSeparatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceLeftOfTabButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabSelectLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceAboveTabButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceRightOfTabButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.statusControlLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRightOfStatusControl = new DevExpress.XtraLayout.EmptySpaceItem();
            this.inspectorObjectNameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.inspectorTreeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyInspectorLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBelowEmptyInspectorLabel = new DevExpress.XtraLayout.EmptySpaceItem();
            this.actionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.skinManager1 = new Valmeria.SharedAddIn.NPCustomSkinManager();
            this.colourSwatchImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.premiumFeatureIconImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.topLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.notification3 = new DevExpress.XtraEditors.LabelControl();
            this.notification2 = new DevExpress.XtraEditors.LabelControl();
            this.notification1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainLayoutControlLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.notification1LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.notification2LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.notification3LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.freeModeLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treelistSvgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionMenuRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSelectCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabButtonImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowNavSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.fontsAndMediaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontsAndMediaLayoutControl)).BeginInit();
            this.fontsAndMediaLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWarningIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontsAndMediaTreeListLayoutItem)).BeginInit();
            this.mastersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mastersLayoutControl)).BeginInit();
            this.mastersLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mastersTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mastersTreelistLayoutItem)).BeginInit();
            this.fileReviewTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewLayoutControl)).BeginInit();
            this.fileReviewLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewTreeListLayoutItem)).BeginInit();
            this.imageAuditTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditLayoutControl)).BeginInit();
            this.imageAuditLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInfoIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditTreeListLayoutItem)).BeginInit();
            this.slideSelectTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectLayoutControl)).BeginInit();
            this.slideSelectLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectModeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpiAwareSelectModeSpacers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTabControl)).BeginInit();
            this.slideSelectTabControl.SuspendLayout();
            this.slideSelectMastersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectMastersTreeList)).BeginInit();
            this.slideSelectTransitionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTransitionsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectRefreshLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTabControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBetweenSlideSelectButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectModeComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSlideSelectRefreshButton)).BeginInit();
            this.coloursTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coloursLayoutControl)).BeginInit();
            this.coloursLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coloursTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coloursTreelistLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBelowTabButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowNavSeparatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfTabButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSelectLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceAboveTabButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightOfTabButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightOfStatusControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorObjectNameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorTreeListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyInspectorLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBelowEmptyInspectorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colourSwatchImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premiumFeatureIconImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLayoutControl)).BeginInit();
            this.topLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification1LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification2LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification3LayoutItem)).BeginInit();
            this.SuspendLayout();
            // 
            // treelistSvgImageCollection
            // 
            this.treelistSvgImageCollection.Add("AngleDownMenu", "AngleDownMenu", typeof(PowerPointAddIn.Properties.Resources));
            this.treelistSvgImageCollection.Add("WarningFlag", "WarningFlag", typeof(PowerPointAddIn.Properties.Resources));
            this.treelistSvgImageCollection.Add("YellowInfoCircles", "YellowInfoCircles", typeof(PowerPointAddIn.Properties.Resources));
            this.treelistSvgImageCollection.Add("ButtonRefresh", "ButtonRefresh", typeof(PowerPointAddIn.Properties.Resources));
            this.treelistSvgImageCollection.Add("GreenSuccessCircle", "GreenSuccessCircle", typeof(PowerPointAddIn.Properties.Resources));
            // 
            // objectColumn
            // 
            this.objectColumn.AppearanceCell.Options.UseTextOptions = true;
            this.objectColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.objectColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.objectColumn, "objectColumn");
            this.objectColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.objectColumn.FieldName = "Object";
            this.objectColumn.Name = "objectColumn";
            this.objectColumn.OptionsColumn.AllowEdit = false;
            this.objectColumn.OptionsFilter.AllowAutoFilter = false;
            this.objectColumn.OptionsFilter.AllowFilter = false;
            this.objectColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // repositoryItemHypertextLabel1
            // 
            this.repositoryItemHypertextLabel1.Name = "repositoryItemHypertextLabel1";
            // 
            // sizeColumn
            // 
            resources.ApplyResources(this.sizeColumn, "sizeColumn");
            this.sizeColumn.FieldName = "Size";
            this.sizeColumn.Format.FormatString = "k";
            this.sizeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sizeColumn.Name = "sizeColumn";
            this.sizeColumn.OptionsColumn.AllowEdit = false;
            this.sizeColumn.OptionsFilter.AllowAutoFilter = false;
            this.sizeColumn.OptionsFilter.AllowFilter = false;
            this.sizeColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // actionColumn
            // 
            resources.ApplyResources(this.actionColumn, "actionColumn");
            this.actionColumn.FieldName = "Action";
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.OptionsColumn.FixedWidth = true;
            this.actionColumn.OptionsColumn.ReadOnly = true;
            this.actionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // inspectorTreeList
            // 
            resources.ApplyResources(this.inspectorTreeList, "inspectorTreeList");
            this.inspectorTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inspectorTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.inspectorNameColumn,
            this.inspectorValueColumn,
            this.inspectorInfoColumn,
            this.inspectorActionColumn});
            this.inspectorTreeList.MinWidth = 23;
            this.inspectorTreeList.Name = "inspectorTreeList";
            this.inspectorTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.inspectorTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.inspectorTreeList.OptionsBehavior.ReadOnly = true;
            this.inspectorTreeList.OptionsBehavior.ResizeNodes = false;
            this.inspectorTreeList.OptionsFilter.AllowFilterEditor = false;
            this.inspectorTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.inspectorTreeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.inspectorTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.inspectorTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.inspectorTreeList.OptionsView.ShowRoot = false;
            this.inspectorTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.actionMenuRepositoryItemButtonEdit});
            this.inspectorTreeList.ToolTipController = this.warningToolTipController;
            this.inspectorTreeList.TreeLevelWidth = 12;
            this.inspectorTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.inspectorTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.inspectorTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.inspectorTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.inspectorTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.inspectorTreeList.DoubleClick += new System.EventHandler(this.inspectorTreeList_DoubleClick);
            // 
            // inspectorNameColumn
            // 
            this.inspectorNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.inspectorNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.inspectorNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.inspectorNameColumn, "inspectorNameColumn");
            this.inspectorNameColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.inspectorNameColumn.FieldName = "Name";
            this.inspectorNameColumn.Name = "inspectorNameColumn";
            this.inspectorNameColumn.OptionsColumn.AllowSort = false;
            this.inspectorNameColumn.OptionsColumn.ReadOnly = true;
            this.inspectorNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.inspectorNameColumn.OptionsFilter.AllowFilter = false;
            this.inspectorNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // inspectorValueColumn
            // 
            this.inspectorValueColumn.AppearanceCell.Options.UseTextOptions = true;
            this.inspectorValueColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.inspectorValueColumn, "inspectorValueColumn");
            this.inspectorValueColumn.FieldName = "Value";
            this.inspectorValueColumn.Name = "inspectorValueColumn";
            this.inspectorValueColumn.OptionsColumn.AllowSort = false;
            this.inspectorValueColumn.OptionsColumn.ReadOnly = true;
            this.inspectorValueColumn.OptionsFilter.AllowAutoFilter = false;
            this.inspectorValueColumn.OptionsFilter.AllowFilter = false;
            this.inspectorValueColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // inspectorInfoColumn
            // 
            resources.ApplyResources(this.inspectorInfoColumn, "inspectorInfoColumn");
            this.inspectorInfoColumn.FieldName = "Info";
            this.inspectorInfoColumn.Name = "inspectorInfoColumn";
            this.inspectorInfoColumn.OptionsColumn.FixedWidth = true;
            this.inspectorInfoColumn.OptionsColumn.ReadOnly = true;
            this.inspectorInfoColumn.UnboundDataType = typeof(string);
            // 
            // inspectorActionColumn
            // 
            resources.ApplyResources(this.inspectorActionColumn, "inspectorActionColumn");
            this.inspectorActionColumn.FieldName = "Action";
            this.inspectorActionColumn.Name = "inspectorActionColumn";
            this.inspectorActionColumn.OptionsColumn.AllowSort = false;
            this.inspectorActionColumn.OptionsColumn.FixedWidth = true;
            this.inspectorActionColumn.OptionsColumn.ReadOnly = true;
            this.inspectorActionColumn.OptionsFilter.AllowAutoFilter = false;
            this.inspectorActionColumn.OptionsFilter.AllowFilter = false;
            // 
            // actionMenuRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.actionMenuRepositoryItemButtonEdit, "actionMenuRepositoryItemButtonEdit");
            resources.ApplyResources(editorButtonImageOptions4, "editorButtonImageOptions4");
            editorButtonImageOptions4.ImageList = this.treelistSvgImageCollection;
            this.actionMenuRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons"))), resources.GetString("actionMenuRepositoryItemButtonEdit.Buttons1"), ((int)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons2"))), ((bool)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons3"))), ((bool)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons4"))), ((bool)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons5"))), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("actionMenuRepositoryItemButtonEdit.Buttons6"), resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("actionMenuRepositoryItemButtonEdit.Buttons9"))))});
            this.actionMenuRepositoryItemButtonEdit.Name = "actionMenuRepositoryItemButtonEdit";
            this.actionMenuRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.actionMenuRepositoryItemButtonEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.actionMenuRepositoryItemButtonEdit_MouseDown);
            // 
            // warningToolTipController
            // 
            this.warningToolTipController.AllowHtmlText = true;
            this.warningToolTipController.AutoPopDelay = 1;
            this.warningToolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.warningToolTipController.InitialDelay = 100;
            this.warningToolTipController.KeepWhileHovered = true;
            this.warningToolTipController.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Cursor;
            this.warningToolTipController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.LeftTop;
            this.warningToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.warningToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.warningToolTipController_GetActiveObjectInfo);
            this.warningToolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.warningToolTipController_BeforeShow);
            this.warningToolTipController.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.toolTipController_HyperlinkClick);
            // 
            // popupManager
            // 
            this.popupManager.Controller = this.barAndDockingController1;
            this.popupManager.DockControls.Add(this.barDockControlTop);
            this.popupManager.DockControls.Add(this.barDockControlBottom);
            this.popupManager.DockControls.Add(this.barDockControlLeft);
            this.popupManager.DockControls.Add(this.barDockControlRight);
            this.popupManager.Form = this;
            this.popupManager.MaxItemId = 45;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.popupManager;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.popupManager;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.popupManager;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.popupManager;
            // 
            // mainLayoutControl
            // 
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.tabSelectCombo);
            this.mainLayoutControl.Controls.Add(this.inspectorTreeList);
            this.mainLayoutControl.Controls.Add(this.belowNavSeparator);
            this.mainLayoutControl.Controls.Add(this.inspectorObjectName);
            this.mainLayoutControl.Controls.Add(this.xtraTabControl1);
            this.mainLayoutControl.Controls.Add(this.statusControl);
            this.mainLayoutControl.Controls.Add(this.emptyInspectorLabel);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(793, 232, 964, 400);
            this.mainLayoutControl.Root = this.Root;
            // 
            // tabSelectCombo
            // 
            resources.ApplyResources(this.tabSelectCombo, "tabSelectCombo");
            this.tabSelectCombo.MenuManager = this.popupManager;
            this.tabSelectCombo.Name = "tabSelectCombo";
            this.tabSelectCombo.Properties.AllowFocused = false;
            this.tabSelectCombo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tabSelectCombo.Properties.Appearance.Font")));
            this.tabSelectCombo.Properties.Appearance.Options.UseFont = true;
            this.tabSelectCombo.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("tabSelectCombo.Properties.AppearanceDropDown.Font")));
            this.tabSelectCombo.Properties.AppearanceDropDown.Options.UseFont = true;
            this.tabSelectCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabSelectCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tabSelectCombo.Properties.Buttons"))))});
            this.tabSelectCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items"), resources.GetString("tabSelectCombo.Properties.Items1"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items3"), resources.GetString("tabSelectCombo.Properties.Items4"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items6"), resources.GetString("tabSelectCombo.Properties.Items7"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items9"), resources.GetString("tabSelectCombo.Properties.Items10"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items12"), resources.GetString("tabSelectCombo.Properties.Items13"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("tabSelectCombo.Properties.Items15"), resources.GetString("tabSelectCombo.Properties.Items16"), ((int)(resources.GetObject("tabSelectCombo.Properties.Items17"))))});
            this.tabSelectCombo.Properties.LargeImages = this.tabButtonImages;
            this.tabSelectCombo.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tabSelectCombo.StyleController = this.mainLayoutControl;
            this.tabSelectCombo.SelectedIndexChanged += new System.EventHandler(this.tabSelectCombo_SelectedIndexChanged);
            this.tabSelectCombo.MouseEnter += new System.EventHandler(this.ImageComboBoxEdit_MouseEnter);
            this.tabSelectCombo.MouseLeave += new System.EventHandler(this.ImageComboBoxEdit_MouseLeave);
            // 
            // tabButtonImages
            // 
            this.tabButtonImages.Images.AddRange(new DevExpress.Utils.DefaultImage[] {
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTab100", "ColoursTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTab125", "ColoursTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTab150", "ColoursTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTab200", "ColoursTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTab100", "FileReviewTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTab125", "FileReviewTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTab150", "FileReviewTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTab200", "FileReviewTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTab100", "ImageAuditTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTab125", "ImageAuditTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTab150", "ImageAuditTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTab200", "ImageAuditTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab100", "FontsAndMediaTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab125", "FontsAndMediaTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab150", "FontsAndMediaTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab200", "FontsAndMediaTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTab100", "SlideMastersTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTab125", "SlideMastersTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTab150", "SlideMastersTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTab200", "SlideMastersTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTab100", "SlideSelectTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTab125", "SlideSelectTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTab150", "SlideSelectTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTab200", "SlideSelectTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTabLock100", "ColoursTabLock100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTabLock125", "ColoursTabLock125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTabLock150", "ColoursTabLock150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ColoursTabLock200", "ColoursTabLock200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTabLock100", "FileReviewTabLock100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTabLock125", "FileReviewTabLock125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTabLock150", "FileReviewTabLock150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FileReviewTabLock200", "FileReviewTabLock200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTabLock100", "ImageAuditTabLock100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTabLock125", "ImageAuditTabLock125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTabLock150", "ImageAuditTabLock150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "ImageAuditTabLock200", "ImageAuditTabLock200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab100", "FontsAndMediaTab100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab125", "FontsAndMediaTab125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab150", "FontsAndMediaTab150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "FontsAndMediaTab200", "FontsAndMediaTab200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTabLock100", "SlideMastersTabLock100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTabLock125", "SlideMastersTabLock125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTabLock150", "SlideMastersTabLock150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideMastersTabLock200", "SlideMastersTabLock200"), 192)}),
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTabLock100", "SlideSelectTabLock100"), new DevExpress.Utils.DPIAwareImage[] {
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTabLock125", "SlideSelectTabLock125"), 120),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTabLock150", "SlideSelectTabLock150"), 144),
                        new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectTabLock200", "SlideSelectTabLock200"), 192)})});
            resources.ApplyResources(this.tabButtonImages, "tabButtonImages");
            this.tabButtonImages.Owner = this;
            this.tabButtonImages.Stream = ((DevExpress.Utils.DPIAwareImageCollectionStreamer)(resources.GetObject("tabButtonImages.Stream")));
            // 
            // belowNavSeparator
            // 
            this.belowNavSeparator.LineThickness = 0;
            resources.ApplyResources(this.belowNavSeparator, "belowNavSeparator");
            this.belowNavSeparator.Name = "belowNavSeparator";
            // 
            // inspectorObjectName
            // 
            this.inspectorObjectName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inspectorObjectName.Appearance.Font")));
            this.inspectorObjectName.Appearance.Options.UseFont = true;
            this.inspectorObjectName.Appearance.Options.UseTextOptions = true;
            this.inspectorObjectName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.inspectorObjectName, "inspectorObjectName");
            this.inspectorObjectName.Name = "inspectorObjectName";
            this.inspectorObjectName.StyleController = this.mainLayoutControl;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.fontsAndMediaTabPage;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.fontsAndMediaTabPage,
            this.mastersTabPage,
            this.fileReviewTabPage,
            this.imageAuditTabPage,
            this.slideSelectTabPage,
            this.coloursTabPage});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // fontsAndMediaTabPage
            // 
            this.fontsAndMediaTabPage.Controls.Add(this.fontsAndMediaLayoutControl);
            resources.ApplyResources(this.fontsAndMediaTabPage, "fontsAndMediaTabPage");
            this.fontsAndMediaTabPage.Name = "fontsAndMediaTabPage";
            // 
            // fontsAndMediaLayoutControl
            // 
            this.fontsAndMediaLayoutControl.AllowCustomization = false;
            this.fontsAndMediaLayoutControl.Controls.Add(this.treeList1);
            resources.ApplyResources(this.fontsAndMediaLayoutControl, "fontsAndMediaLayoutControl");
            this.fontsAndMediaLayoutControl.Name = "fontsAndMediaLayoutControl";
            this.fontsAndMediaLayoutControl.Root = this.layoutControlGroup7;
            // 
            // treeList1
            // 
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.objectColumn,
            this.sizeColumn,
            this.warningColumn,
            this.actionColumn});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AutoNodeHeight = false;
            this.treeList1.OptionsBehavior.ReadOnly = true;
            this.treeList1.OptionsBehavior.ResizeNodes = false;
            this.treeList1.OptionsFilter.AllowFilterEditor = false;
            this.treeList1.OptionsFilter.AllowMRUFilterList = false;
            this.treeList1.OptionsFind.AllowFindPanel = false;
            this.treeList1.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.actionMenuRepositoryItemButtonEdit,
            this.repositoryItemWarningIcon,
            this.repositoryItemHypertextLabel1});
            this.treeList1.ToolTipController = this.warningToolTipController;
            this.treeList1.TreeLevelWidth = 12;
            this.treeList1.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.treeList1.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.treeList1.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.TreeList_BeforeCollapse);
            this.treeList1.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.treeList1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList1.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.treeList1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            // 
            // warningColumn
            // 
            resources.ApplyResources(this.warningColumn, "warningColumn");
            this.warningColumn.FieldName = "Warning";
            this.warningColumn.Name = "warningColumn";
            this.warningColumn.OptionsColumn.FixedWidth = true;
            this.warningColumn.OptionsColumn.ReadOnly = true;
            this.warningColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // repositoryItemWarningIcon
            // 
            resources.ApplyResources(this.repositoryItemWarningIcon, "repositoryItemWarningIcon");
            editorButtonImageOptions11.ImageList = this.treelistSvgImageCollection;
            this.repositoryItemWarningIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemWarningIcon.Buttons"))), resources.GetString("repositoryItemWarningIcon.Buttons1"), ((int)(resources.GetObject("repositoryItemWarningIcon.Buttons2"))), ((bool)(resources.GetObject("repositoryItemWarningIcon.Buttons3"))), ((bool)(resources.GetObject("repositoryItemWarningIcon.Buttons4"))), ((bool)(resources.GetObject("repositoryItemWarningIcon.Buttons5"))), editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, resources.GetString("repositoryItemWarningIcon.Buttons6"), resources.GetObject("repositoryItemWarningIcon.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemWarningIcon.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemWarningIcon.Buttons9"))))});
            this.repositoryItemWarningIcon.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemWarningIcon.Items"), resources.GetString("repositoryItemWarningIcon.Items1"), ((int)(resources.GetObject("repositoryItemWarningIcon.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemWarningIcon.Items3"), resources.GetString("repositoryItemWarningIcon.Items4"), ((int)(resources.GetObject("repositoryItemWarningIcon.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemWarningIcon.Items6"), resources.GetString("repositoryItemWarningIcon.Items7"), ((int)(resources.GetObject("repositoryItemWarningIcon.Items8"))))});
            this.repositoryItemWarningIcon.Name = "repositoryItemWarningIcon";
            this.repositoryItemWarningIcon.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemWarningIcon.SmallImages = this.treelistSvgImageCollection;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.fontsAndMediaTreeListLayoutItem});
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // fontsAndMediaTreeListLayoutItem
            // 
            this.fontsAndMediaTreeListLayoutItem.Control = this.treeList1;
            this.fontsAndMediaTreeListLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.fontsAndMediaTreeListLayoutItem.Name = "fontsAndMediaTreeListLayoutItem";
            this.fontsAndMediaTreeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.fontsAndMediaTreeListLayoutItem.Size = new System.Drawing.Size(482, 181);
            this.fontsAndMediaTreeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.fontsAndMediaTreeListLayoutItem.TextVisible = false;
            // 
            // mastersTabPage
            // 
            this.mastersTabPage.Controls.Add(this.mastersLayoutControl);
            resources.ApplyResources(this.mastersTabPage, "mastersTabPage");
            this.mastersTabPage.Name = "mastersTabPage";
            // 
            // mastersLayoutControl
            // 
            this.mastersLayoutControl.AllowCustomization = false;
            this.mastersLayoutControl.Controls.Add(this.mastersTreeList);
            resources.ApplyResources(this.mastersLayoutControl, "mastersLayoutControl");
            this.mastersLayoutControl.Name = "mastersLayoutControl";
            this.mastersLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(867, 232, 650, 400);
            this.mastersLayoutControl.Root = this.layoutControlGroup5;
            // 
            // mastersTreeList
            // 
            this.mastersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mastersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.masterNameColumn,
            this.masterActionColumn,
            this.masterWarningColumn});
            resources.ApplyResources(this.mastersTreeList, "mastersTreeList");
            this.mastersTreeList.MenuManager = this.popupManager;
            this.mastersTreeList.Name = "mastersTreeList";
            this.mastersTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.mastersTreeList.OptionsBehavior.ReadOnly = true;
            this.mastersTreeList.OptionsBehavior.ResizeNodes = false;
            this.mastersTreeList.OptionsFilter.AllowFilterEditor = false;
            this.mastersTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.mastersTreeList.OptionsFind.AllowFindPanel = false;
            this.mastersTreeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.mastersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mastersTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.mastersTreeList.OptionsView.ShowRoot = false;
            this.mastersTreeList.ToolTipController = this.warningToolTipController;
            this.mastersTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.mastersTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.mastersTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.mastersTreeList.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.TreeList_BeforeCollapse);
            this.mastersTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.mastersTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.mastersTreeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.mastersTreeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            // 
            // masterNameColumn
            // 
            this.masterNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.masterNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.masterNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.masterNameColumn, "masterNameColumn");
            this.masterNameColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.masterNameColumn.FieldName = "Name";
            this.masterNameColumn.Name = "masterNameColumn";
            this.masterNameColumn.OptionsColumn.AllowEdit = false;
            this.masterNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.masterNameColumn.OptionsFilter.AllowFilter = false;
            this.masterNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // masterActionColumn
            // 
            resources.ApplyResources(this.masterActionColumn, "masterActionColumn");
            this.masterActionColumn.FieldName = "Action";
            this.masterActionColumn.Name = "masterActionColumn";
            this.masterActionColumn.OptionsColumn.FixedWidth = true;
            this.masterActionColumn.OptionsColumn.ReadOnly = true;
            this.masterActionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // masterWarningColumn
            // 
            resources.ApplyResources(this.masterWarningColumn, "masterWarningColumn");
            this.masterWarningColumn.FieldName = "Warning";
            this.masterWarningColumn.Name = "masterWarningColumn";
            this.masterWarningColumn.OptionsColumn.FixedWidth = true;
            this.masterWarningColumn.OptionsColumn.ReadOnly = true;
            this.masterWarningColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mastersTreelistLayoutItem});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // mastersTreelistLayoutItem
            // 
            this.mastersTreelistLayoutItem.Control = this.mastersTreeList;
            this.mastersTreelistLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.mastersTreelistLayoutItem.Name = "mastersTreelistLayoutItem";
            this.mastersTreelistLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.mastersTreelistLayoutItem.Size = new System.Drawing.Size(482, 181);
            this.mastersTreelistLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.mastersTreelistLayoutItem.TextVisible = false;
            // 
            // fileReviewTabPage
            // 
            this.fileReviewTabPage.Controls.Add(this.fileReviewLayoutControl);
            this.fileReviewTabPage.Name = "fileReviewTabPage";
            resources.ApplyResources(this.fileReviewTabPage, "fileReviewTabPage");
            // 
            // fileReviewLayoutControl
            // 
            this.fileReviewLayoutControl.AllowCustomization = false;
            this.fileReviewLayoutControl.Controls.Add(this.fileReviewTreeList);
            resources.ApplyResources(this.fileReviewLayoutControl, "fileReviewLayoutControl");
            this.fileReviewLayoutControl.Name = "fileReviewLayoutControl";
            this.fileReviewLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1377, 53, 650, 400);
            this.fileReviewLayoutControl.Root = this.layoutControlGroup3;
            // 
            // fileReviewTreeList
            // 
            this.fileReviewTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fileReviewTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.fileReviewNameColumn,
            this.fileReviewWarningColumn,
            this.fileReviewActionColumn});
            resources.ApplyResources(this.fileReviewTreeList, "fileReviewTreeList");
            this.fileReviewTreeList.MenuManager = this.popupManager;
            this.fileReviewTreeList.Name = "fileReviewTreeList";
            this.fileReviewTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.fileReviewTreeList.OptionsBehavior.ReadOnly = true;
            this.fileReviewTreeList.OptionsBehavior.ResizeNodes = false;
            this.fileReviewTreeList.OptionsFilter.AllowFilterEditor = false;
            this.fileReviewTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.fileReviewTreeList.OptionsFind.AllowFindPanel = false;
            this.fileReviewTreeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.fileReviewTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.fileReviewTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.fileReviewTreeList.OptionsView.ShowRoot = false;
            this.fileReviewTreeList.ToolTipController = this.warningToolTipController;
            this.fileReviewTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.fileReviewTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.fileReviewTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.fileReviewTreeList.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.TreeList_BeforeCollapse);
            this.fileReviewTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.fileReviewTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.fileReviewTreeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.fileReviewTreeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            // 
            // fileReviewNameColumn
            // 
            this.fileReviewNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.fileReviewNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.fileReviewNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.fileReviewNameColumn, "fileReviewNameColumn");
            this.fileReviewNameColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.fileReviewNameColumn.FieldName = "Name";
            this.fileReviewNameColumn.Name = "fileReviewNameColumn";
            this.fileReviewNameColumn.OptionsColumn.AllowEdit = false;
            this.fileReviewNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.fileReviewNameColumn.OptionsFilter.AllowFilter = false;
            this.fileReviewNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // fileReviewWarningColumn
            // 
            resources.ApplyResources(this.fileReviewWarningColumn, "fileReviewWarningColumn");
            this.fileReviewWarningColumn.FieldName = "Warning";
            this.fileReviewWarningColumn.Name = "fileReviewWarningColumn";
            this.fileReviewWarningColumn.OptionsColumn.FixedWidth = true;
            this.fileReviewWarningColumn.OptionsColumn.ReadOnly = true;
            this.fileReviewWarningColumn.UnboundDataType = typeof(string);
            // 
            // fileReviewActionColumn
            // 
            resources.ApplyResources(this.fileReviewActionColumn, "fileReviewActionColumn");
            this.fileReviewActionColumn.FieldName = "Action";
            this.fileReviewActionColumn.Name = "fileReviewActionColumn";
            this.fileReviewActionColumn.OptionsColumn.FixedWidth = true;
            this.fileReviewActionColumn.OptionsColumn.ReadOnly = true;
            this.fileReviewActionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.fileReviewTreeListLayoutItem});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // fileReviewTreeListLayoutItem
            // 
            this.fileReviewTreeListLayoutItem.Control = this.fileReviewTreeList;
            this.fileReviewTreeListLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.fileReviewTreeListLayoutItem.Name = "fileReviewTreeListLayoutItem";
            this.fileReviewTreeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.fileReviewTreeListLayoutItem.Size = new System.Drawing.Size(482, 181);
            this.fileReviewTreeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.fileReviewTreeListLayoutItem.TextVisible = false;
            // 
            // imageAuditTabPage
            // 
            this.imageAuditTabPage.Controls.Add(this.imageAuditLayoutControl);
            resources.ApplyResources(this.imageAuditTabPage, "imageAuditTabPage");
            this.imageAuditTabPage.Name = "imageAuditTabPage";
            // 
            // imageAuditLayoutControl
            // 
            this.imageAuditLayoutControl.AllowCustomization = false;
            this.imageAuditLayoutControl.Controls.Add(this.imageAuditTreeList);
            resources.ApplyResources(this.imageAuditLayoutControl, "imageAuditLayoutControl");
            this.imageAuditLayoutControl.Name = "imageAuditLayoutControl";
            this.imageAuditLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(530, 32, 650, 400);
            this.imageAuditLayoutControl.Root = this.layoutControlGroup1;
            // 
            // imageAuditTreeList
            // 
            this.imageAuditTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageAuditTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.imageAuditObjectColumn,
            this.imageAuditSizeColumn,
            this.imageAuditInfoColumn,
            this.imageAuditActionColumn});
            resources.ApplyResources(this.imageAuditTreeList, "imageAuditTreeList");
            this.imageAuditTreeList.MenuManager = this.popupManager;
            this.imageAuditTreeList.Name = "imageAuditTreeList";
            this.imageAuditTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.imageAuditTreeList.OptionsBehavior.ReadOnly = true;
            this.imageAuditTreeList.OptionsBehavior.ResizeNodes = false;
            this.imageAuditTreeList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.imageAuditTreeList.OptionsFilter.AllowFilterEditor = false;
            this.imageAuditTreeList.OptionsFind.AllowFindPanel = false;
            this.imageAuditTreeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.imageAuditTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.imageAuditTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.imageAuditTreeList.OptionsView.ShowRoot = false;
            this.imageAuditTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemInfoIcon});
            this.imageAuditTreeList.ToolTipController = this.warningToolTipController;
            this.imageAuditTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.imageAuditTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.imageAuditTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.imageAuditTreeList.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.TreeList_BeforeCollapse);
            this.imageAuditTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.imageAuditTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.imageAuditTreeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.imageAuditTreeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            // 
            // imageAuditObjectColumn
            // 
            this.imageAuditObjectColumn.AppearanceCell.Options.UseTextOptions = true;
            this.imageAuditObjectColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.imageAuditObjectColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.imageAuditObjectColumn, "imageAuditObjectColumn");
            this.imageAuditObjectColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.imageAuditObjectColumn.FieldName = "Object";
            this.imageAuditObjectColumn.Name = "imageAuditObjectColumn";
            this.imageAuditObjectColumn.OptionsColumn.AllowEdit = false;
            this.imageAuditObjectColumn.OptionsFilter.AllowAutoFilter = false;
            this.imageAuditObjectColumn.OptionsFilter.AllowFilter = false;
            this.imageAuditObjectColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // imageAuditSizeColumn
            // 
            resources.ApplyResources(this.imageAuditSizeColumn, "imageAuditSizeColumn");
            this.imageAuditSizeColumn.FieldName = "Size";
            this.imageAuditSizeColumn.Format.FormatString = "k";
            this.imageAuditSizeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.imageAuditSizeColumn.Name = "imageAuditSizeColumn";
            this.imageAuditSizeColumn.OptionsColumn.AllowEdit = false;
            this.imageAuditSizeColumn.OptionsColumn.FixedWidth = true;
            this.imageAuditSizeColumn.OptionsFilter.AllowAutoFilter = false;
            this.imageAuditSizeColumn.OptionsFilter.AllowFilter = false;
            this.imageAuditSizeColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // imageAuditInfoColumn
            // 
            resources.ApplyResources(this.imageAuditInfoColumn, "imageAuditInfoColumn");
            this.imageAuditInfoColumn.FieldName = "Info";
            this.imageAuditInfoColumn.Name = "imageAuditInfoColumn";
            this.imageAuditInfoColumn.OptionsColumn.FixedWidth = true;
            this.imageAuditInfoColumn.OptionsColumn.ReadOnly = true;
            this.imageAuditInfoColumn.UnboundDataType = typeof(string);
            // 
            // imageAuditActionColumn
            // 
            resources.ApplyResources(this.imageAuditActionColumn, "imageAuditActionColumn");
            this.imageAuditActionColumn.FieldName = "Action";
            this.imageAuditActionColumn.Name = "imageAuditActionColumn";
            this.imageAuditActionColumn.OptionsColumn.FixedWidth = true;
            this.imageAuditActionColumn.OptionsColumn.ReadOnly = true;
            this.imageAuditActionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // repositoryItemInfoIcon
            // 
            resources.ApplyResources(this.repositoryItemInfoIcon, "repositoryItemInfoIcon");
            editorButtonImageOptions12.ImageList = this.treelistSvgImageCollection;
            this.repositoryItemInfoIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemInfoIcon.Buttons"))), resources.GetString("repositoryItemInfoIcon.Buttons1"), ((int)(resources.GetObject("repositoryItemInfoIcon.Buttons2"))), ((bool)(resources.GetObject("repositoryItemInfoIcon.Buttons3"))), ((bool)(resources.GetObject("repositoryItemInfoIcon.Buttons4"))), ((bool)(resources.GetObject("repositoryItemInfoIcon.Buttons5"))), editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, resources.GetString("repositoryItemInfoIcon.Buttons6"), resources.GetObject("repositoryItemInfoIcon.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemInfoIcon.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemInfoIcon.Buttons9"))))});
            this.repositoryItemInfoIcon.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemInfoIcon.Items"), resources.GetString("repositoryItemInfoIcon.Items1"), ((int)(resources.GetObject("repositoryItemInfoIcon.Items2"))))});
            this.repositoryItemInfoIcon.Name = "repositoryItemInfoIcon";
            this.repositoryItemInfoIcon.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemInfoIcon.SmallImages = this.treelistSvgImageCollection;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.imageAuditTreeListLayoutItem});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // imageAuditTreeListLayoutItem
            // 
            this.imageAuditTreeListLayoutItem.Control = this.imageAuditTreeList;
            this.imageAuditTreeListLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.imageAuditTreeListLayoutItem.Name = "imageAuditTreeListLayoutItem";
            this.imageAuditTreeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.imageAuditTreeListLayoutItem.Size = new System.Drawing.Size(482, 181);
            this.imageAuditTreeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.imageAuditTreeListLayoutItem.TextVisible = false;
            // 
            // slideSelectTabPage
            // 
            this.slideSelectTabPage.Controls.Add(this.slideSelectLayoutControl);
            resources.ApplyResources(this.slideSelectTabPage, "slideSelectTabPage");
            this.slideSelectTabPage.Name = "slideSelectTabPage";
            // 
            // slideSelectLayoutControl
            // 
            this.slideSelectLayoutControl.AllowCustomization = false;
            this.slideSelectLayoutControl.Controls.Add(this.slideSelectModeCombo);
            this.slideSelectLayoutControl.Controls.Add(this.slideSelectRefreshButton);
            this.slideSelectLayoutControl.Controls.Add(this.slideSelectTabControl);
            resources.ApplyResources(this.slideSelectLayoutControl, "slideSelectLayoutControl");
            this.slideSelectLayoutControl.Name = "slideSelectLayoutControl";
            this.slideSelectLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1025, 203, 650, 400);
            this.slideSelectLayoutControl.Root = this.layoutControlGroup2;
            // 
            // slideSelectModeCombo
            // 
            resources.ApplyResources(this.slideSelectModeCombo, "slideSelectModeCombo");
            this.slideSelectModeCombo.MenuManager = this.popupManager;
            this.slideSelectModeCombo.Name = "slideSelectModeCombo";
            this.slideSelectModeCombo.Properties.AllowFocused = false;
            this.slideSelectModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("slideSelectModeCombo.Properties.Buttons"))))});
            this.slideSelectModeCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("slideSelectModeCombo.Properties.Items"), resources.GetString("slideSelectModeCombo.Properties.Items1"), ((int)(resources.GetObject("slideSelectModeCombo.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("slideSelectModeCombo.Properties.Items3"), resources.GetString("slideSelectModeCombo.Properties.Items4"), ((int)(resources.GetObject("slideSelectModeCombo.Properties.Items5"))))});
            this.slideSelectModeCombo.Properties.LargeImages = this.dpiAwareSelectModeSpacers;
            this.slideSelectModeCombo.StyleController = this.slideSelectLayoutControl;
            this.slideSelectModeCombo.SelectedIndexChanged += new System.EventHandler(this.slideSelectModeCombo_SelectedIndexChanged);
            this.slideSelectModeCombo.MouseEnter += new System.EventHandler(this.ImageComboBoxEdit_MouseEnter);
            this.slideSelectModeCombo.MouseLeave += new System.EventHandler(this.slideSelectModeCombo_MouseLeave);
            // 
            // dpiAwareSelectModeSpacers
            // 
            this.dpiAwareSelectModeSpacers.Images.AddRange(new DevExpress.Utils.DefaultImage[] {
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(PowerPointAddIn.Properties.Resources), "SlideSelectModeSpacer", "SlideSelectModeSpacer"))});
            resources.ApplyResources(this.dpiAwareSelectModeSpacers, "dpiAwareSelectModeSpacers");
            this.dpiAwareSelectModeSpacers.Owner = this;
            this.dpiAwareSelectModeSpacers.Stream = ((DevExpress.Utils.DPIAwareImageCollectionStreamer)(resources.GetObject("dpiAwareSelectModeSpacers.Stream")));
            // 
            // slideSelectRefreshButton
            // 
            this.slideSelectRefreshButton.AllowFocus = false;
            this.slideSelectRefreshButton.Appearance.Options.UseTextOptions = true;
            this.slideSelectRefreshButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slideSelectRefreshButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("slideSelectRefreshButton.ImageOptions.ImageIndex")));
            this.slideSelectRefreshButton.ImageOptions.ImageList = this.treelistSvgImageCollection;
            this.slideSelectRefreshButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.slideSelectRefreshButton.ImageOptions.ImageToTextIndent = 4;
            resources.ApplyResources(this.slideSelectRefreshButton, "slideSelectRefreshButton");
            this.slideSelectRefreshButton.Name = "slideSelectRefreshButton";
            this.slideSelectRefreshButton.StyleController = this.slideSelectLayoutControl;
            this.slideSelectRefreshButton.TabStop = false;
            this.slideSelectRefreshButton.ToolTipController = this.warningToolTipController;
            this.slideSelectRefreshButton.Click += new System.EventHandler(this.transitionsRefreshButton_Click);
            // 
            // slideSelectTabControl
            // 
            resources.ApplyResources(this.slideSelectTabControl, "slideSelectTabControl");
            this.slideSelectTabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.slideSelectTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.slideSelectTabControl.Name = "slideSelectTabControl";
            this.slideSelectTabControl.SelectedTabPage = this.slideSelectMastersTabPage;
            this.slideSelectTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.slideSelectTransitionsTabPage,
            this.slideSelectMastersTabPage});
            // 
            // slideSelectMastersTabPage
            // 
            this.slideSelectMastersTabPage.Controls.Add(this.slideSelectMastersTreeList);
            resources.ApplyResources(this.slideSelectMastersTabPage, "slideSelectMastersTabPage");
            this.slideSelectMastersTabPage.Name = "slideSelectMastersTabPage";
            // 
            // slideSelectMastersTreeList
            // 
            this.slideSelectMastersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.slideSelectMastersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.slideSelectMastersSlideColumn,
            this.slideSelectMastersMasterColumn,
            this.slideSelectMastersLayoutColumn,
            this.slideSelectMastersVisibilityColumn});
            resources.ApplyResources(this.slideSelectMastersTreeList, "slideSelectMastersTreeList");
            this.slideSelectMastersTreeList.MenuManager = this.popupManager;
            this.slideSelectMastersTreeList.Name = "slideSelectMastersTreeList";
            this.slideSelectMastersTreeList.OptionsBehavior.Editable = false;
            this.slideSelectMastersTreeList.OptionsBehavior.ReadOnly = true;
            this.slideSelectMastersTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.slideSelectMastersTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.slideSelectMastersTreeList.OptionsFilter.AllowFilterEditor = false;
            this.slideSelectMastersTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.slideSelectMastersTreeList.OptionsFind.AllowFindPanel = false;
            this.slideSelectMastersTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.slideSelectMastersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.slideSelectMastersTreeList.OptionsSelection.MultiSelect = true;
            this.slideSelectMastersTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.slideSelectMastersTreeList.OptionsView.ShowHorzLines = false;
            this.slideSelectMastersTreeList.OptionsView.ShowIndicator = false;
            this.slideSelectMastersTreeList.OptionsView.ShowRoot = false;
            this.slideSelectMastersTreeList.OptionsView.ShowVertLines = false;
            this.slideSelectMastersTreeList.SelectionChanged += new System.EventHandler(this.slideSelectTreeList_SelectionChanged);
            this.slideSelectMastersTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.slideSelectTreeList_PopupMenuShowing);
            this.slideSelectMastersTreeList.CustomRowFilter += new DevExpress.XtraTreeList.CustomRowFilterEventHandler(this.slideSelectMastersTreeList_CustomRowFilter);
            // 
            // slideSelectMastersSlideColumn
            // 
            this.slideSelectMastersSlideColumn.AppearanceCell.Options.UseTextOptions = true;
            this.slideSelectMastersSlideColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.slideSelectMastersSlideColumn, "slideSelectMastersSlideColumn");
            this.slideSelectMastersSlideColumn.FieldName = "Slide";
            this.slideSelectMastersSlideColumn.Name = "slideSelectMastersSlideColumn";
            this.slideSelectMastersSlideColumn.OptionsColumn.AllowSize = false;
            this.slideSelectMastersSlideColumn.OptionsColumn.FixedWidth = true;
            this.slideSelectMastersSlideColumn.UnboundDataType = typeof(int);
            // 
            // slideSelectMastersMasterColumn
            // 
            resources.ApplyResources(this.slideSelectMastersMasterColumn, "slideSelectMastersMasterColumn");
            this.slideSelectMastersMasterColumn.FieldName = "SlideMaster";
            this.slideSelectMastersMasterColumn.Name = "slideSelectMastersMasterColumn";
            this.slideSelectMastersMasterColumn.UnboundDataType = typeof(string);
            // 
            // slideSelectMastersLayoutColumn
            // 
            resources.ApplyResources(this.slideSelectMastersLayoutColumn, "slideSelectMastersLayoutColumn");
            this.slideSelectMastersLayoutColumn.FieldName = "Layout";
            this.slideSelectMastersLayoutColumn.Name = "slideSelectMastersLayoutColumn";
            this.slideSelectMastersLayoutColumn.OptionsColumn.AllowSize = false;
            this.slideSelectMastersLayoutColumn.UnboundDataType = typeof(string);
            // 
            // slideSelectMastersVisibilityColumn
            // 
            resources.ApplyResources(this.slideSelectMastersVisibilityColumn, "slideSelectMastersVisibilityColumn");
            this.slideSelectMastersVisibilityColumn.FieldName = " ";
            this.slideSelectMastersVisibilityColumn.Name = "slideSelectMastersVisibilityColumn";
            this.slideSelectMastersVisibilityColumn.OptionsColumn.AllowSize = false;
            this.slideSelectMastersVisibilityColumn.OptionsColumn.FixedWidth = true;
            this.slideSelectMastersVisibilityColumn.UnboundDataType = typeof(string);
            // 
            // slideSelectTransitionsTabPage
            // 
            this.slideSelectTransitionsTabPage.Controls.Add(this.slideSelectTransitionsTreeList);
            resources.ApplyResources(this.slideSelectTransitionsTabPage, "slideSelectTransitionsTabPage");
            this.slideSelectTransitionsTabPage.Name = "slideSelectTransitionsTabPage";
            // 
            // slideSelectTransitionsTreeList
            // 
            this.slideSelectTransitionsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.slideSelectTransitionsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.slideSelectTransitionsSlideColumn,
            this.slideSelectTransitionsTypeColumn,
            this.slideSelectTransitionsDurationColumn,
            this.slideSelectTransitionsAutoTimingColumn});
            resources.ApplyResources(this.slideSelectTransitionsTreeList, "slideSelectTransitionsTreeList");
            this.slideSelectTransitionsTreeList.MenuManager = this.popupManager;
            this.slideSelectTransitionsTreeList.Name = "slideSelectTransitionsTreeList";
            this.slideSelectTransitionsTreeList.OptionsBehavior.Editable = false;
            this.slideSelectTransitionsTreeList.OptionsBehavior.ReadOnly = true;
            this.slideSelectTransitionsTreeList.OptionsBehavior.ResizeNodes = false;
            this.slideSelectTransitionsTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.slideSelectTransitionsTreeList.OptionsCustomization.AllowColumnResizing = false;
            this.slideSelectTransitionsTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.slideSelectTransitionsTreeList.OptionsFilter.AllowFilterEditor = false;
            this.slideSelectTransitionsTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.slideSelectTransitionsTreeList.OptionsFind.AllowFindPanel = false;
            this.slideSelectTransitionsTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.slideSelectTransitionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.slideSelectTransitionsTreeList.OptionsSelection.MultiSelect = true;
            this.slideSelectTransitionsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.slideSelectTransitionsTreeList.OptionsView.ShowHorzLines = false;
            this.slideSelectTransitionsTreeList.OptionsView.ShowIndicator = false;
            this.slideSelectTransitionsTreeList.OptionsView.ShowRoot = false;
            this.slideSelectTransitionsTreeList.OptionsView.ShowVertLines = false;
            this.slideSelectTransitionsTreeList.SelectionChanged += new System.EventHandler(this.slideSelectTreeList_SelectionChanged);
            this.slideSelectTransitionsTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.slideSelectTreeList_PopupMenuShowing);
            // 
            // slideSelectTransitionsSlideColumn
            // 
            this.slideSelectTransitionsSlideColumn.AppearanceCell.Options.UseTextOptions = true;
            this.slideSelectTransitionsSlideColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.slideSelectTransitionsSlideColumn, "slideSelectTransitionsSlideColumn");
            this.slideSelectTransitionsSlideColumn.FieldName = "Slide";
            this.slideSelectTransitionsSlideColumn.Name = "slideSelectTransitionsSlideColumn";
            this.slideSelectTransitionsSlideColumn.OptionsColumn.FixedWidth = true;
            this.slideSelectTransitionsSlideColumn.UnboundDataType = typeof(int);
            // 
            // slideSelectTransitionsTypeColumn
            // 
            resources.ApplyResources(this.slideSelectTransitionsTypeColumn, "slideSelectTransitionsTypeColumn");
            this.slideSelectTransitionsTypeColumn.FieldName = "Type";
            this.slideSelectTransitionsTypeColumn.Name = "slideSelectTransitionsTypeColumn";
            this.slideSelectTransitionsTypeColumn.UnboundDataType = typeof(string);
            // 
            // slideSelectTransitionsDurationColumn
            // 
            resources.ApplyResources(this.slideSelectTransitionsDurationColumn, "slideSelectTransitionsDurationColumn");
            this.slideSelectTransitionsDurationColumn.FieldName = "Duration";
            this.slideSelectTransitionsDurationColumn.Format.FormatString = "0.00";
            this.slideSelectTransitionsDurationColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slideSelectTransitionsDurationColumn.Name = "slideSelectTransitionsDurationColumn";
            this.slideSelectTransitionsDurationColumn.OptionsColumn.FixedWidth = true;
            this.slideSelectTransitionsDurationColumn.UnboundDataType = typeof(decimal);
            // 
            // slideSelectTransitionsAutoTimingColumn
            // 
            resources.ApplyResources(this.slideSelectTransitionsAutoTimingColumn, "slideSelectTransitionsAutoTimingColumn");
            this.slideSelectTransitionsAutoTimingColumn.FieldName = "AutoTiming";
            this.slideSelectTransitionsAutoTimingColumn.Format.FormatString = "0.00";
            this.slideSelectTransitionsAutoTimingColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slideSelectTransitionsAutoTimingColumn.Name = "slideSelectTransitionsAutoTimingColumn";
            this.slideSelectTransitionsAutoTimingColumn.OptionsColumn.FixedWidth = true;
            this.slideSelectTransitionsAutoTimingColumn.UnboundDataType = typeof(decimal);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.slideSelectRefreshLayoutItem,
            this.slideSelectTabControlLayoutItem,
            this.emptySpaceBetweenSlideSelectButtons,
            this.slideSelectModeComboLayoutItem,
            this.spaceRightOfSlideSelectRefreshButton});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // slideSelectRefreshLayoutItem
            // 
            this.slideSelectRefreshLayoutItem.Control = this.slideSelectRefreshButton;
            this.slideSelectRefreshLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.slideSelectRefreshLayoutItem.MaxSize = new System.Drawing.Size(0, 24);
            this.slideSelectRefreshLayoutItem.MinSize = new System.Drawing.Size(125, 24);
            this.slideSelectRefreshLayoutItem.Name = "slideSelectRefreshLayoutItem";
            this.slideSelectRefreshLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.slideSelectRefreshLayoutItem.Size = new System.Drawing.Size(125, 25);
            this.slideSelectRefreshLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.slideSelectRefreshLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.slideSelectRefreshLayoutItem.TextVisible = false;
            // 
            // slideSelectTabControlLayoutItem
            // 
            this.slideSelectTabControlLayoutItem.Control = this.slideSelectTabControl;
            this.slideSelectTabControlLayoutItem.Location = new System.Drawing.Point(0, 25);
            this.slideSelectTabControlLayoutItem.Name = "slideSelectTabControlLayoutItem";
            this.slideSelectTabControlLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 0, 5, 5);
            this.slideSelectTabControlLayoutItem.Size = new System.Drawing.Size(482, 156);
            this.slideSelectTabControlLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.slideSelectTabControlLayoutItem.TextVisible = false;
            // 
            // emptySpaceBetweenSlideSelectButtons
            // 
            this.emptySpaceBetweenSlideSelectButtons.AllowHotTrack = false;
            this.emptySpaceBetweenSlideSelectButtons.Location = new System.Drawing.Point(303, 0);
            this.emptySpaceBetweenSlideSelectButtons.Name = "emptySpaceBetweenSlideSelectButtons";
            this.emptySpaceBetweenSlideSelectButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceBetweenSlideSelectButtons.Size = new System.Drawing.Size(179, 25);
            this.emptySpaceBetweenSlideSelectButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // slideSelectModeComboLayoutItem
            // 
            this.slideSelectModeComboLayoutItem.Control = this.slideSelectModeCombo;
            this.slideSelectModeComboLayoutItem.Location = new System.Drawing.Point(138, 0);
            this.slideSelectModeComboLayoutItem.MaxSize = new System.Drawing.Size(0, 25);
            this.slideSelectModeComboLayoutItem.MinSize = new System.Drawing.Size(165, 25);
            this.slideSelectModeComboLayoutItem.Name = "slideSelectModeComboLayoutItem";
            this.slideSelectModeComboLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.slideSelectModeComboLayoutItem.Size = new System.Drawing.Size(165, 25);
            this.slideSelectModeComboLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.slideSelectModeComboLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.slideSelectModeComboLayoutItem.TextVisible = false;
            // 
            // spaceRightOfSlideSelectRefreshButton
            // 
            this.spaceRightOfSlideSelectRefreshButton.AllowHotTrack = false;
            this.spaceRightOfSlideSelectRefreshButton.Location = new System.Drawing.Point(125, 0);
            this.spaceRightOfSlideSelectRefreshButton.MaxSize = new System.Drawing.Size(13, 25);
            this.spaceRightOfSlideSelectRefreshButton.MinSize = new System.Drawing.Size(13, 25);
            this.spaceRightOfSlideSelectRefreshButton.Name = "spaceRightOfSlideSelectRefreshButton";
            this.spaceRightOfSlideSelectRefreshButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceRightOfSlideSelectRefreshButton.Size = new System.Drawing.Size(13, 25);
            this.spaceRightOfSlideSelectRefreshButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceRightOfSlideSelectRefreshButton.TextSize = new System.Drawing.Size(0, 0);
            // 
            // coloursTabPage
            // 
            this.coloursTabPage.Controls.Add(this.coloursLayoutControl);
            resources.ApplyResources(this.coloursTabPage, "coloursTabPage");
            this.coloursTabPage.Name = "coloursTabPage";
            // 
            // coloursLayoutControl
            // 
            this.coloursLayoutControl.AllowCustomization = false;
            this.coloursLayoutControl.Controls.Add(this.coloursTreeList);
            resources.ApplyResources(this.coloursLayoutControl, "coloursLayoutControl");
            this.coloursLayoutControl.Name = "coloursLayoutControl";
            this.coloursLayoutControl.Root = this.layoutControlGroup4;
            // 
            // coloursTreeList
            // 
            this.coloursTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.coloursTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.coloursRawNameColumn,
            this.coloursNameColumn,
            this.coloursActionColumn,
            this.coloursWarningColumn});
            resources.ApplyResources(this.coloursTreeList, "coloursTreeList");
            this.coloursTreeList.MenuManager = this.popupManager;
            this.coloursTreeList.Name = "coloursTreeList";
            this.coloursTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.coloursTreeList.OptionsBehavior.ReadOnly = true;
            this.coloursTreeList.OptionsBehavior.ResizeNodes = false;
            this.coloursTreeList.OptionsFilter.AllowFilterEditor = false;
            this.coloursTreeList.OptionsFilter.AllowMRUFilterList = false;
            this.coloursTreeList.OptionsFind.AllowFindPanel = false;
            this.coloursTreeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.coloursTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.coloursTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.coloursTreeList.OptionsView.ShowRoot = false;
            this.coloursTreeList.ToolTipController = this.warningToolTipController;
            this.coloursTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.coloursTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.coloursTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeListNodeCellStyle);
            this.coloursTreeList.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.TreeList_BeforeCollapse);
            this.coloursTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.coloursTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.coloursTreeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.coloursTreeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            // 
            // coloursRawNameColumn
            // 
            resources.ApplyResources(this.coloursRawNameColumn, "coloursRawNameColumn");
            this.coloursRawNameColumn.FieldName = "RawName";
            this.coloursRawNameColumn.Name = "coloursRawNameColumn";
            this.coloursRawNameColumn.UnboundDataType = typeof(string);
            // 
            // coloursNameColumn
            // 
            this.coloursNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.coloursNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.coloursNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.coloursNameColumn, "coloursNameColumn");
            this.coloursNameColumn.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.coloursNameColumn.FieldName = "Name";
            this.coloursNameColumn.Name = "coloursNameColumn";
            this.coloursNameColumn.OptionsColumn.AllowEdit = false;
            this.coloursNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.coloursNameColumn.OptionsFilter.AllowFilter = false;
            this.coloursNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // coloursActionColumn
            // 
            resources.ApplyResources(this.coloursActionColumn, "coloursActionColumn");
            this.coloursActionColumn.FieldName = "Action";
            this.coloursActionColumn.Name = "coloursActionColumn";
            this.coloursActionColumn.OptionsColumn.FixedWidth = true;
            this.coloursActionColumn.OptionsColumn.ReadOnly = true;
            this.coloursActionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // coloursWarningColumn
            // 
            resources.ApplyResources(this.coloursWarningColumn, "coloursWarningColumn");
            this.coloursWarningColumn.FieldName = "Warning";
            this.coloursWarningColumn.Name = "coloursWarningColumn";
            this.coloursWarningColumn.OptionsColumn.FixedWidth = true;
            this.coloursWarningColumn.OptionsColumn.ReadOnly = true;
            this.coloursWarningColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.coloursTreelistLayoutItem});
            this.layoutControlGroup4.Name = "layoutControlGroup5";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(482, 181);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // coloursTreelistLayoutItem
            // 
            this.coloursTreelistLayoutItem.Control = this.coloursTreeList;
            this.coloursTreelistLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.coloursTreelistLayoutItem.Name = "coloursTreelistLayoutItem";
            this.coloursTreelistLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.coloursTreelistLayoutItem.Size = new System.Drawing.Size(482, 181);
            this.coloursTreelistLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.coloursTreelistLayoutItem.TextVisible = false;
            // 
            // statusControl
            // 
            this.statusControl.AddInServices = null;
            resources.ApplyResources(this.statusControl, "statusControl");
            this.statusControl.Name = "statusControl";
            this.statusControl.Tag = "";
            // 
            // emptyInspectorLabel
            // 
            this.emptyInspectorLabel.Appearance.Options.UseTextOptions = true;
            this.emptyInspectorLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.emptyInspectorLabel, "emptyInspectorLabel");
            this.emptyInspectorLabel.Name = "emptyInspectorLabel";
            this.emptyInspectorLabel.StyleController = this.mainLayoutControl;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.splitterItem1,
            this.mainTreeLayoutGroup,
            this.inspectorObjectNameLayoutItem,
            this.inspectorTreeListLayoutItem,
            this.emptyInspectorLabelLayoutItem,
            this.emptySpaceBelowEmptyInspectorLabel});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(484, 348);
            this.Root.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 231);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.splitterItem1.Size = new System.Drawing.Size(484, 10);
            // 
            // mainTreeLayoutGroup
            // 
            this.mainTreeLayoutGroup.GroupBordersVisible = false;
            this.mainTreeLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.treeListLayoutItem,
            this.emptySpaceBelowTabButtons,
            this.belowNavSeparatorLayoutItem,
            this.emptySpaceLeftOfTabButtons,
            this.tabSelectLayoutItem,
            this.emptySpaceAboveTabButtons,
            this.emptySpaceRightOfTabButtons,
            this.statusControlLayoutItem,
            this.emptySpaceRightOfStatusControl});
            this.mainTreeLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.mainTreeLayoutGroup.Name = "mainTreeLayoutGroup";
            this.mainTreeLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.mainTreeLayoutGroup.Size = new System.Drawing.Size(484, 231);
            this.mainTreeLayoutGroup.TextVisible = false;
            // 
            // treeListLayoutItem
            // 
            this.treeListLayoutItem.Control = this.xtraTabControl1;
            this.treeListLayoutItem.Location = new System.Drawing.Point(0, 44);
            this.treeListLayoutItem.Name = "treeListLayoutItem";
            this.treeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 6, 0);
            this.treeListLayoutItem.Size = new System.Drawing.Size(484, 187);
            this.treeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeListLayoutItem.TextVisible = false;
            // 
            // emptySpaceBelowTabButtons
            // 
            this.emptySpaceBelowTabButtons.AllowHotTrack = false;
            this.emptySpaceBelowTabButtons.Location = new System.Drawing.Point(0, 37);
            this.emptySpaceBelowTabButtons.MaxSize = new System.Drawing.Size(0, 8);
            this.emptySpaceBelowTabButtons.MinSize = new System.Drawing.Size(1, 5);
            this.emptySpaceBelowTabButtons.Name = "emptySpaceBelowTabButtons";
            this.emptySpaceBelowTabButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceBelowTabButtons.Size = new System.Drawing.Size(484, 6);
            this.emptySpaceBelowTabButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceBelowTabButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // belowNavSeparatorLayoutItem
            // 
            this.belowNavSeparatorLayoutItem.Control = this.belowNavSeparator;
            this.belowNavSeparatorLayoutItem.Location = new System.Drawing.Point(0, 43);
            this.belowNavSeparatorLayoutItem.MaxSize = new System.Drawing.Size(4000, 1);
            this.belowNavSeparatorLayoutItem.MinSize = new System.Drawing.Size(1, 1);
            this.belowNavSeparatorLayoutItem.Name = "belowNavSeparatorLayoutItem";
            this.belowNavSeparatorLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.belowNavSeparatorLayoutItem.Size = new System.Drawing.Size(484, 1);
            this.belowNavSeparatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.belowNavSeparatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.belowNavSeparatorLayoutItem.TextVisible = false;
            // 
            // emptySpaceLeftOfTabButtons
            // 
            this.emptySpaceLeftOfTabButtons.AllowHotTrack = false;
            this.emptySpaceLeftOfTabButtons.Location = new System.Drawing.Point(0, 5);
            this.emptySpaceLeftOfTabButtons.MinSize = new System.Drawing.Size(5, 32);
            this.emptySpaceLeftOfTabButtons.Name = "emptySpaceLeftOfTabButtons";
            this.emptySpaceLeftOfTabButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceLeftOfTabButtons.Size = new System.Drawing.Size(5, 32);
            this.emptySpaceLeftOfTabButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceLeftOfTabButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabSelectLayoutItem
            // 
            this.tabSelectLayoutItem.Control = this.tabSelectCombo;
            this.tabSelectLayoutItem.Location = new System.Drawing.Point(5, 5);
            this.tabSelectLayoutItem.Name = "tabSelectLayoutItem";
            this.tabSelectLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabSelectLayoutItem.Size = new System.Drawing.Size(421, 32);
            this.tabSelectLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.tabSelectLayoutItem.TextVisible = false;
            // 
            // emptySpaceAboveTabButtons
            // 
            this.emptySpaceAboveTabButtons.AllowHotTrack = false;
            this.emptySpaceAboveTabButtons.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceAboveTabButtons.MaxSize = new System.Drawing.Size(0, 8);
            this.emptySpaceAboveTabButtons.MinSize = new System.Drawing.Size(1, 5);
            this.emptySpaceAboveTabButtons.Name = "emptySpaceAboveTabButtons";
            this.emptySpaceAboveTabButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceAboveTabButtons.Size = new System.Drawing.Size(484, 5);
            this.emptySpaceAboveTabButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceAboveTabButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceRightOfTabButtons
            // 
            this.emptySpaceRightOfTabButtons.AllowHotTrack = false;
            this.emptySpaceRightOfTabButtons.Location = new System.Drawing.Point(426, 5);
            this.emptySpaceRightOfTabButtons.MinSize = new System.Drawing.Size(5, 32);
            this.emptySpaceRightOfTabButtons.Name = "emptySpaceRightOfTabButtons";
            this.emptySpaceRightOfTabButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceRightOfTabButtons.Size = new System.Drawing.Size(5, 32);
            this.emptySpaceRightOfTabButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceRightOfTabButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // statusControlLayoutItem
            // 
            this.statusControlLayoutItem.Control = this.statusControl;
            this.statusControlLayoutItem.Location = new System.Drawing.Point(431, 5);
            this.statusControlLayoutItem.MaxSize = new System.Drawing.Size(48, 32);
            this.statusControlLayoutItem.MinSize = new System.Drawing.Size(48, 32);
            this.statusControlLayoutItem.Name = "statusControlLayoutItem";
            this.statusControlLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.statusControlLayoutItem.Size = new System.Drawing.Size(48, 32);
            this.statusControlLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.statusControlLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.statusControlLayoutItem.TextVisible = false;
            // 
            // emptySpaceRightOfStatusControl
            // 
            this.emptySpaceRightOfStatusControl.AllowHotTrack = false;
            this.emptySpaceRightOfStatusControl.Location = new System.Drawing.Point(479, 5);
            this.emptySpaceRightOfStatusControl.MinSize = new System.Drawing.Size(5, 32);
            this.emptySpaceRightOfStatusControl.Name = "emptySpaceRightOfStatusControl";
            this.emptySpaceRightOfStatusControl.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceRightOfStatusControl.Size = new System.Drawing.Size(5, 32);
            this.emptySpaceRightOfStatusControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceRightOfStatusControl.TextSize = new System.Drawing.Size(0, 0);
            // 
            // inspectorObjectNameLayoutItem
            // 
            this.inspectorObjectNameLayoutItem.Control = this.inspectorObjectName;
            this.inspectorObjectNameLayoutItem.Location = new System.Drawing.Point(0, 241);
            this.inspectorObjectNameLayoutItem.Name = "inspectorObjectNameLayoutItem";
            this.inspectorObjectNameLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.inspectorObjectNameLayoutItem.Size = new System.Drawing.Size(484, 24);
            this.inspectorObjectNameLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.inspectorObjectNameLayoutItem.TextVisible = false;
            // 
            // inspectorTreeListLayoutItem
            // 
            this.inspectorTreeListLayoutItem.Control = this.inspectorTreeList;
            this.inspectorTreeListLayoutItem.Location = new System.Drawing.Point(0, 265);
            this.inspectorTreeListLayoutItem.Name = "inspectorTreeListLayoutItem";
            this.inspectorTreeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.inspectorTreeListLayoutItem.Size = new System.Drawing.Size(484, 20);
            this.inspectorTreeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.inspectorTreeListLayoutItem.TextVisible = false;
            // 
            // emptyInspectorLabelLayoutItem
            // 
            this.emptyInspectorLabelLayoutItem.Control = this.emptyInspectorLabel;
            this.emptyInspectorLabelLayoutItem.Location = new System.Drawing.Point(0, 285);
            this.emptyInspectorLabelLayoutItem.Name = "emptyInspectorLabelLayoutItem";
            this.emptyInspectorLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptyInspectorLabelLayoutItem.Size = new System.Drawing.Size(484, 31);
            this.emptyInspectorLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.emptyInspectorLabelLayoutItem.TextVisible = false;
            this.emptyInspectorLabelLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceBelowEmptyInspectorLabel
            // 
            this.emptySpaceBelowEmptyInspectorLabel.AllowHotTrack = false;
            this.emptySpaceBelowEmptyInspectorLabel.Location = new System.Drawing.Point(0, 316);
            this.emptySpaceBelowEmptyInspectorLabel.Name = "emptySpaceBelowEmptyInspectorLabel";
            this.emptySpaceBelowEmptyInspectorLabel.Size = new System.Drawing.Size(484, 32);
            this.emptySpaceBelowEmptyInspectorLabel.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceBelowEmptyInspectorLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // actionsPopupMenu
            // 
            this.actionsPopupMenu.Manager = this.popupManager;
            this.actionsPopupMenu.MenuAppearance.SideStrip.Options.UseTextOptions = true;
            this.actionsPopupMenu.MenuAppearance.SideStrip.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.actionsPopupMenu.MinWidth = 180;
            this.actionsPopupMenu.Name = "actionsPopupMenu";
            // 
            // colourSwatchImageCollection
            // 
            this.colourSwatchImageCollection.Add("ColourSwatch", "ColourSwatch", typeof(PowerPointAddIn.Properties.Resources));
            // 
            // premiumFeatureIconImageCollection
            // 
            this.premiumFeatureIconImageCollection.Add("PremiumFeatureIcon", "PremiumFeatureIcon", typeof(PowerPointAddIn.Properties.Resources));
            // 
            // topLayoutControl
            // 
            resources.ApplyResources(this.topLayoutControl, "topLayoutControl");
            this.topLayoutControl.AllowCustomization = false;
            this.topLayoutControl.Controls.Add(this.notification3);
            this.topLayoutControl.Controls.Add(this.notification2);
            this.topLayoutControl.Controls.Add(this.notification1);
            this.topLayoutControl.Controls.Add(this.mainLayoutControl);
            this.topLayoutControl.Name = "topLayoutControl";
            this.topLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(531, 143, 650, 400);
            this.topLayoutControl.Root = this.layoutControlGroup6;
            // 
            // notification3
            // 
            this.notification3.AllowHtmlString = true;
            resources.ApplyResources(this.notification3, "notification3");
            this.notification3.Name = "notification3";
            this.notification3.StyleController = this.topLayoutControl;
            this.notification3.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.toolTipController_HyperlinkClick);
            // 
            // notification2
            // 
            this.notification2.AllowHtmlString = true;
            resources.ApplyResources(this.notification2, "notification2");
            this.notification2.Name = "notification2";
            this.notification2.StyleController = this.topLayoutControl;
            this.notification2.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.toolTipController_HyperlinkClick);
            // 
            // notification1
            // 
            this.notification1.AllowHtmlString = true;
            resources.ApplyResources(this.notification1, "notification1");
            this.notification1.Name = "notification1";
            this.notification1.StyleController = this.topLayoutControl;
            this.notification1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.toolTipController_HyperlinkClick);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mainLayoutControlLayoutItem,
            this.notification1LayoutItem,
            this.notification2LayoutItem,
            this.notification3LayoutItem});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(484, 435);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // mainLayoutControlLayoutItem
            // 
            this.mainLayoutControlLayoutItem.Control = this.mainLayoutControl;
            this.mainLayoutControlLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlLayoutItem.Name = "mainLayoutControlLayoutItem";
            this.mainLayoutControlLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.mainLayoutControlLayoutItem.Size = new System.Drawing.Size(484, 348);
            this.mainLayoutControlLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.mainLayoutControlLayoutItem.TextVisible = false;
            // 
            // notification1LayoutItem
            // 
            this.notification1LayoutItem.Control = this.notification1;
            this.notification1LayoutItem.Location = new System.Drawing.Point(0, 406);
            this.notification1LayoutItem.Name = "notification1LayoutItem";
            this.notification1LayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.notification1LayoutItem.Size = new System.Drawing.Size(484, 29);
            this.notification1LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.notification1LayoutItem.TextVisible = false;
            // 
            // notification2LayoutItem
            // 
            this.notification2LayoutItem.Control = this.notification2;
            this.notification2LayoutItem.Location = new System.Drawing.Point(0, 377);
            this.notification2LayoutItem.Name = "notification2LayoutItem";
            this.notification2LayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.notification2LayoutItem.Size = new System.Drawing.Size(484, 29);
            this.notification2LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.notification2LayoutItem.TextVisible = false;
            // 
            // notification3LayoutItem
            // 
            this.notification3LayoutItem.Control = this.notification3;
            this.notification3LayoutItem.Location = new System.Drawing.Point(0, 348);
            this.notification3LayoutItem.Name = "notification3LayoutItem";
            this.notification3LayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.notification3LayoutItem.Size = new System.Drawing.Size(484, 29);
            this.notification3LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.notification3LayoutItem.TextVisible = false;
            // 
            // freeModeLabel
            // 
            this.freeModeLabel.AllowHtmlString = true;
            resources.ApplyResources(this.freeModeLabel, "freeModeLabel");
            this.freeModeLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("freeModeLabel.Appearance.Font")));
            this.freeModeLabel.Appearance.Options.UseFont = true;
            this.freeModeLabel.Appearance.Options.UseTextOptions = true;
            this.freeModeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.freeModeLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.freeModeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.freeModeLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.freeModeLabel.Name = "freeModeLabel";
            this.freeModeLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.toolTipController_HyperlinkClick);
            // 
            // MainViewControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MainViewControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.topLayoutControl);
            this.Controls.Add(this.freeModeLabel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainViewControl";
            this.Resize += new System.EventHandler(this.MainViewControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.treelistSvgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionMenuRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSelectCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabButtonImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowNavSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.fontsAndMediaTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fontsAndMediaLayoutControl)).EndInit();
            this.fontsAndMediaLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWarningIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontsAndMediaTreeListLayoutItem)).EndInit();
            this.mastersTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mastersLayoutControl)).EndInit();
            this.mastersLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mastersTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mastersTreelistLayoutItem)).EndInit();
            this.fileReviewTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewLayoutControl)).EndInit();
            this.fileReviewLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileReviewTreeListLayoutItem)).EndInit();
            this.imageAuditTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditLayoutControl)).EndInit();
            this.imageAuditLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInfoIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAuditTreeListLayoutItem)).EndInit();
            this.slideSelectTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectLayoutControl)).EndInit();
            this.slideSelectLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectModeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpiAwareSelectModeSpacers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTabControl)).EndInit();
            this.slideSelectTabControl.ResumeLayout(false);
            this.slideSelectMastersTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectMastersTreeList)).EndInit();
            this.slideSelectTransitionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTransitionsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectRefreshLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectTabControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBetweenSlideSelectButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideSelectModeComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRightOfSlideSelectRefreshButton)).EndInit();
            this.coloursTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coloursLayoutControl)).EndInit();
            this.coloursLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coloursTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coloursTreelistLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBelowTabButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowNavSeparatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftOfTabButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSelectLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceAboveTabButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightOfTabButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightOfStatusControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorObjectNameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorTreeListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyInspectorLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBelowEmptyInspectorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colourSwatchImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premiumFeatureIconImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLayoutControl)).EndInit();
            this.topLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification1LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification2LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notification3LayoutItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
