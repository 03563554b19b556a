/*
 * A checklist dialog lets the user pick which references of one image to act on, with a leading
 * "select all" row whose check state mirrors the rest. The constructor fills the tree with one row
 * per reference and pre-checks those whose UniqueName is in the initial selection. Check handlers
 * keep the select-all row and the reference rows in step, and clicking a row body passes its
 * reference to ShowInPowerPoint. Callers read SelectedReferences after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
    Justification = "DevExpress views are generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance",
    Justification = "WinForms designer.")]
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
    Justification = "WinForms designer.")]
  internal class ReplaceImageInstancesForm : XtraForm
  {
    /// <summary>
    /// Passed to MediaRef.GetFullDisplayName when each row's text is drawn.
    /// </summary>
    private int slideNumberOffset;
    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private EmptySpaceItem marginLeft;
    private EmptySpaceItem marginRight;
    private EmptySpaceItem marginTop;
    private EmptySpaceItem marginBottom;
    private SimpleButton cancelButton;
    private SimpleButton okButton;
    private LayoutControlItem okButtonLayoutItem;
    private LayoutControlItem cancelButtonLayoutItem;
    private EmptySpaceItem emptySpaceItem1;
    private EmptySpaceItem spaceLeftOfButtons;
    private EmptySpaceItem spaceAboveButtons;
    private LabelControl infoLabel;
    private LayoutControlItem infoLabelLayoutItem;
    private EmptySpaceItem spaceBelowInfoLabel;
    private LayoutControl layoutControl2;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private TreeList treeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn instanceColumn;
    private LayoutControlItem treeListLayoutItem;

    public IEnumerable<MediaRef> SelectedReferences
    {
      get
      {
        // The query is lazy, so it reflects the check boxes at the moment it is enumerated, not
        // when the property was read.
        return treeList.Nodes
          .Where(node => node.Checked && NodeIsMediaRef(node))
          .Select(node => (MediaRef)node.GetValue(instanceColumn));
      }
    }

    /// <summary>
    /// Optional hook; row clicks are ignored while it is null.
    /// </summary>
    public Action<MediaRef> ShowInPowerPoint { get; set; }

    public ReplaceImageInstancesForm(Valmeria.SlidewiseCore.Image image, IEnumerable<MediaRef> initialSelection, int slideNumberOffset)
    {
      this.slideNumberOffset = slideNumberOffset;
      StartPosition = FormStartPosition.CenterParent;
      Icon = Properties.Resources.SlidewiseIcon;
      InitializeComponent();

      treeList.Appearance.HotTrackedRow.BackColor = GlobalStyles.AccentPaintLighterColour;
      treeList.Appearance.HotTrackedRow.Options.UseBackColor = true;
      layoutControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      layoutControl2.LookAndFeel.UseDefaultLookAndFeel = false;
      layoutControl2.OptionsView.ShareLookAndFeelWithChildren = false;
      layoutControlGroup1.AppearanceGroup.Options.UseBorderColor = true;
      layoutControlGroup1.AppearanceGroup.BackColor = GlobalStyles.PaintHighColour;
      layoutControlGroup1.AppearanceGroup.BorderColor = GlobalStyles.BrushLightColour;

      // Matching is by UniqueName rather than by object identity, so equal references from another
      // source still pre-check their rows.
      var initialSelectionSet = new HashSet<string>(initialSelection.Select(x => x.UniqueName));
      // The resource text is a format string whose first placeholder receives the reference count.
      infoLabel.Text = string.Format(CultureInfo.CurrentCulture, infoLabel.Text, image.References.Count);
      // Added first so it is always Nodes[0], which SetSelectAllItemCheckState writes to directly.
      treeList.Nodes.Add(Properties.Resources.SelectAll);
      foreach (MediaRef imageReference in image.References)
      {
        var node = treeList.Nodes.Add(imageReference);
        if (initialSelectionSet.Contains(imageReference.UniqueName))
        {
          node.Checked = true;
          // With a single preselected reference, that row gets focus and the list scrolls to the
          // top so the select-all row stays in view.
          if (1 == initialSelectionSet.Count)
          {
            treeList.FocusedNode = node;
            treeList.MakeNodeVisible(treeList.Nodes[0]);
          }
        }
      }
      // Brings the select-all box in line with the preselected rows, e.g. 1 of 3 checked gives
      // Indeterminate.
      SetSelectAllItemCheckState();

      // Runs after all content is set, so scaling applies to the final layout.
      DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
    }

    private void TreeList_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      // The select-all row holds a string and keeps its default text.
      if (e.Node.GetValue(e.Column) is MediaRef mediaRef)
        e.DisplayText = mediaRef.GetFullDisplayName(slideNumberOffset);
    }

    private void TreeList_AfterCheckNode(object sender, NodeEventArgs e)
    {
      // Ticking select-all copies its state to every reference row; ticking any other row
      // recomputes the select-all state.
      if (NodeIsSelectAll(e.Node))
      {
        foreach (TreeListNode node in treeList.Nodes)
        {
          if (NodeIsMediaRef(node))
            node.Checked = e.Node.Checked;
        }
      }
      else
        SetSelectAllItemCheckState();
    }

    private void TreeList_RowClick(object sender, RowClickEventArgs e)
    {
      // Clicks on the check box only toggle it; the select-all row never triggers the hook.
      if (NodeIsMediaRef(e.Node) && !e.HitInfo.InRowCheckBox)
        ShowInPowerPoint?.Invoke(e.Node.GetValue(instanceColumn) as MediaRef);
    }

    private void SetSelectAllItemCheckState()
    {
      CheckState checkState;
      // With no references, only the select-all row is tested, so it shows Checked.
      if (treeList.Nodes.All(node => NodeIsSelectAll(node) || node.Checked))
        checkState = CheckState.Checked;
      else if (treeList.Nodes.Any(node => NodeIsMediaRef(node) && node.Checked))
        checkState = CheckState.Indeterminate;
      else
        checkState = CheckState.Unchecked;

      treeList.Nodes[0].CheckState = checkState;
    }

    private bool NodeIsSelectAll(TreeListNode node)
    {
      // Rows are told apart by value type: the select-all row stores a string, reference rows
      // store a MediaRef.
      return node.GetValue(instanceColumn) is string;
    }

    private bool NodeIsMediaRef(TreeListNode node)
    {
      return !NodeIsSelectAll(node);
    }

    [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly",
      Justification = "WinForms designer.")]
    protected override void Dispose(bool disposing)
    {
      // The designer container owns components created by InitializeComponent, so it is released
      // here before base disposal.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(ReplaceImageInstancesForm));
      layoutControl1 = new LayoutControl();
      layoutControl2 = new LayoutControl();
      treeList = new TreeList();
      instanceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      layoutControlGroup1 = new LayoutControlGroup();
      treeListLayoutItem = new LayoutControlItem();
      infoLabel = new LabelControl();
      cancelButton = new SimpleButton();
      okButton = new SimpleButton();
      Root = new LayoutControlGroup();
      marginLeft = new EmptySpaceItem();
      marginRight = new EmptySpaceItem();
      marginTop = new EmptySpaceItem();
      marginBottom = new EmptySpaceItem();
      okButtonLayoutItem = new LayoutControlItem();
      cancelButtonLayoutItem = new LayoutControlItem();
      emptySpaceItem1 = new EmptySpaceItem();
      spaceLeftOfButtons = new EmptySpaceItem();
      spaceAboveButtons = new EmptySpaceItem();
      infoLabelLayoutItem = new LayoutControlItem();
      spaceBelowInfoLabel = new EmptySpaceItem();
      layoutControlItem1 = new LayoutControlItem();
      ((ISupportInitialize)layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((ISupportInitialize)layoutControl2).BeginInit();
      layoutControl2.SuspendLayout();
      ((ISupportInitialize)treeList).BeginInit();
      ((ISupportInitialize)layoutControlGroup1).BeginInit();
      ((ISupportInitialize)treeListLayoutItem).BeginInit();
      ((ISupportInitialize)Root).BeginInit();
      ((ISupportInitialize)marginLeft).BeginInit();
      ((ISupportInitialize)marginRight).BeginInit();
      ((ISupportInitialize)marginTop).BeginInit();
      ((ISupportInitialize)marginBottom).BeginInit();
      ((ISupportInitialize)okButtonLayoutItem).BeginInit();
      ((ISupportInitialize)cancelButtonLayoutItem).BeginInit();
      ((ISupportInitialize)emptySpaceItem1).BeginInit();
      ((ISupportInitialize)spaceLeftOfButtons).BeginInit();
      ((ISupportInitialize)spaceAboveButtons).BeginInit();
      ((ISupportInitialize)infoLabelLayoutItem).BeginInit();
      ((ISupportInitialize)spaceBelowInfoLabel).BeginInit();
      ((ISupportInitialize)layoutControlItem1).BeginInit();
      SuspendLayout();
      // 
      // layoutControl1
      // 
      layoutControl1.AllowCustomization = false;
      layoutControl1.Controls.Add(layoutControl2);
      layoutControl1.Controls.Add(infoLabel);
      layoutControl1.Controls.Add(cancelButton);
      layoutControl1.Controls.Add(okButton);
      resources.ApplyResources(layoutControl1, "layoutControl1");
      layoutControl1.Name = "layoutControl1";
      layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(596, 42, 650, 400);
      layoutControl1.Root = Root;
      // 
      // layoutControl2
      // 
      layoutControl2.AllowCustomization = false;
      layoutControl2.Controls.Add(treeList);
      resources.ApplyResources(layoutControl2, "layoutControl2");
      layoutControl2.Name = "layoutControl2";
      layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(673, 41, 650, 400);
      layoutControl2.Root = layoutControlGroup1;
      // 
      // treeList
      // 
      treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { instanceColumn });
      resources.ApplyResources(treeList, "treeList");
      treeList.Name = "treeList";
      treeList.OptionsBehavior.AutoNodeHeight = false;
      treeList.OptionsBehavior.Editable = false;
      treeList.OptionsBehavior.ReadOnly = true;
      treeList.OptionsMenu.EnableNodeMenu = false;
      treeList.OptionsSelection.EnableAppearanceHotTrackedRow = DefaultBoolean.True;
      treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
      treeList.OptionsView.ShowColumns = false;
      treeList.OptionsView.ShowHorzLines = false;
      treeList.OptionsView.ShowIndicator = false;
      treeList.OptionsView.ShowRoot = false;
      treeList.OptionsView.ShowTreeLines = DefaultBoolean.False;
      treeList.OptionsView.ShowVertLines = false;
      treeList.RowClick += TreeList_RowClick;
      treeList.AfterCheckNode += TreeList_AfterCheckNode;
      treeList.CustomColumnDisplayText += TreeList_CustomColumnDisplayText;
      // 
      // instanceColumn
      // 
      instanceColumn.FieldName = "Instance";
      instanceColumn.Name = "instanceColumn";
      instanceColumn.UnboundDataType = typeof(object);
      resources.ApplyResources(instanceColumn, "instanceColumn");
      // 
      // layoutControlGroup1
      // 
      layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { treeListLayoutItem });
      layoutControlGroup1.Name = "Root";
      layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 0, 0, 0);
      layoutControlGroup1.Size = new Size(350, 304);
      layoutControlGroup1.TextVisible = false;
      // 
      // treeListLayoutItem
      // 
      treeListLayoutItem.Control = treeList;
      treeListLayoutItem.Location = new Point(0, 0);
      treeListLayoutItem.Name = "treeListLayoutItem";
      treeListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      treeListLayoutItem.Size = new Size(340, 302);
      treeListLayoutItem.TextSize = new Size(0, 0);
      treeListLayoutItem.TextVisible = false;
      // 
      // infoLabel
      // 
      infoLabel.Appearance.Options.UseTextOptions = true;
      infoLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
      resources.ApplyResources(infoLabel, "infoLabel");
      infoLabel.Name = "infoLabel";
      infoLabel.StyleController = layoutControl1;
      // 
      // cancelButton
      // 
      cancelButton.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(cancelButton, "cancelButton");
      cancelButton.Name = "cancelButton";
      cancelButton.StyleController = layoutControl1;
      // 
      // okButton
      // 
      okButton.DialogResult = DialogResult.OK;
      resources.ApplyResources(okButton, "okButton");
      okButton.Name = "okButton";
      okButton.StyleController = layoutControl1;
      // 
      // Root
      // 
      Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new BaseLayoutItem[] { marginLeft, marginRight, marginTop, marginBottom, okButtonLayoutItem, cancelButtonLayoutItem, emptySpaceItem1, spaceLeftOfButtons, spaceAboveButtons, infoLabelLayoutItem, spaceBelowInfoLabel, layoutControlItem1 });
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new Size(372, 401);
      Root.TextVisible = false;
      // 
      // marginLeft
      // 
      marginLeft.AllowHotTrack = false;
      marginLeft.Location = new Point(0, 11);
      marginLeft.MaxSize = new Size(11, 0);
      marginLeft.MinSize = new Size(11, 1);
      marginLeft.Name = "marginLeft";
      marginLeft.Size = new Size(11, 379);
      marginLeft.SizeConstraintsType = SizeConstraintsType.Custom;
      marginLeft.TextSize = new Size(0, 0);
      // 
      // marginRight
      // 
      marginRight.AllowHotTrack = false;
      marginRight.Location = new Point(361, 11);
      marginRight.MaxSize = new Size(11, 0);
      marginRight.MinSize = new Size(11, 1);
      marginRight.Name = "marginRight";
      marginRight.Size = new Size(11, 379);
      marginRight.SizeConstraintsType = SizeConstraintsType.Custom;
      marginRight.TextSize = new Size(0, 0);
      // 
      // marginTop
      // 
      marginTop.AllowHotTrack = false;
      marginTop.Location = new Point(0, 0);
      marginTop.MaxSize = new Size(0, 11);
      marginTop.MinSize = new Size(1, 11);
      marginTop.Name = "marginTop";
      marginTop.Size = new Size(372, 11);
      marginTop.SizeConstraintsType = SizeConstraintsType.Custom;
      marginTop.TextSize = new Size(0, 0);
      // 
      // marginBottom
      // 
      marginBottom.AllowHotTrack = false;
      marginBottom.Location = new Point(0, 390);
      marginBottom.MaxSize = new Size(0, 11);
      marginBottom.MinSize = new Size(1, 11);
      marginBottom.Name = "marginBottom";
      marginBottom.Size = new Size(372, 11);
      marginBottom.SizeConstraintsType = SizeConstraintsType.Custom;
      marginBottom.TextSize = new Size(0, 0);
      // 
      // okButtonLayoutItem
      // 
      okButtonLayoutItem.Control = okButton;
      okButtonLayoutItem.Location = new Point(154, 367);
      okButtonLayoutItem.MaxSize = new Size(125, 23);
      okButtonLayoutItem.MinSize = new Size(125, 23);
      okButtonLayoutItem.Name = "okButtonLayoutItem";
      okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      okButtonLayoutItem.Size = new Size(125, 23);
      okButtonLayoutItem.SizeConstraintsType = SizeConstraintsType.Custom;
      okButtonLayoutItem.TextSize = new Size(0, 0);
      okButtonLayoutItem.TextVisible = false;
      // 
      // cancelButtonLayoutItem
      // 
      cancelButtonLayoutItem.Control = cancelButton;
      cancelButtonLayoutItem.Location = new Point(286, 367);
      cancelButtonLayoutItem.MaxSize = new Size(75, 23);
      cancelButtonLayoutItem.MinSize = new Size(75, 23);
      cancelButtonLayoutItem.Name = "cancelButtonLayoutItem";
      cancelButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      cancelButtonLayoutItem.Size = new Size(75, 23);
      cancelButtonLayoutItem.SizeConstraintsType = SizeConstraintsType.Custom;
      cancelButtonLayoutItem.TextSize = new Size(0, 0);
      cancelButtonLayoutItem.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      emptySpaceItem1.AllowHotTrack = false;
      emptySpaceItem1.Location = new Point(279, 367);
      emptySpaceItem1.MaxSize = new Size(7, 1);
      emptySpaceItem1.MinSize = new Size(7, 1);
      emptySpaceItem1.Name = "emptySpaceItem1";
      emptySpaceItem1.Size = new Size(7, 23);
      emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
      emptySpaceItem1.TextSize = new Size(0, 0);
      // 
      // spaceLeftOfButtons
      // 
      spaceLeftOfButtons.AllowHotTrack = false;
      spaceLeftOfButtons.Location = new Point(11, 367);
      spaceLeftOfButtons.Name = "spaceLeftOfButtons";
      spaceLeftOfButtons.Size = new Size(143, 23);
      spaceLeftOfButtons.TextSize = new Size(0, 0);
      // 
      // spaceAboveButtons
      // 
      spaceAboveButtons.AllowHotTrack = false;
      spaceAboveButtons.Location = new Point(11, 356);
      spaceAboveButtons.MaxSize = new Size(0, 11);
      spaceAboveButtons.MinSize = new Size(1, 11);
      spaceAboveButtons.Name = "spaceAboveButtons";
      spaceAboveButtons.Size = new Size(350, 11);
      spaceAboveButtons.SizeConstraintsType = SizeConstraintsType.Custom;
      spaceAboveButtons.TextSize = new Size(0, 0);
      // 
      // infoLabelLayoutItem
      // 
      infoLabelLayoutItem.Control = infoLabel;
      infoLabelLayoutItem.Location = new Point(11, 11);
      infoLabelLayoutItem.Name = "infoLabelLayoutItem";
      infoLabelLayoutItem.Size = new Size(350, 34);
      infoLabelLayoutItem.TextSize = new Size(0, 0);
      infoLabelLayoutItem.TextVisible = false;
      // 
      // spaceBelowInfoLabel
      // 
      spaceBelowInfoLabel.AllowHotTrack = false;
      spaceBelowInfoLabel.Location = new Point(11, 45);
      spaceBelowInfoLabel.MaxSize = new Size(0, 7);
      spaceBelowInfoLabel.MinSize = new Size(1, 7);
      spaceBelowInfoLabel.Name = "spaceBelowInfoLabel";
      spaceBelowInfoLabel.Size = new Size(350, 7);
      spaceBelowInfoLabel.SizeConstraintsType = SizeConstraintsType.Custom;
      spaceBelowInfoLabel.TextSize = new Size(0, 0);
      // 
      // layoutControlItem1
      // 
      layoutControlItem1.Control = layoutControl2;
      layoutControlItem1.Location = new Point(11, 52);
      layoutControlItem1.MinSize = new Size(350, 304);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlItem1.Size = new Size(350, 304);
      layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
      layoutControlItem1.TextSize = new Size(0, 0);
      layoutControlItem1.TextVisible = false;
      // 
      // ReplaceImageInstancesForm
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ReplaceImageInstancesForm";
      ((ISupportInitialize)layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)layoutControl2).EndInit();
      layoutControl2.ResumeLayout(false);
      ((ISupportInitialize)treeList).EndInit();
      ((ISupportInitialize)layoutControlGroup1).EndInit();
      ((ISupportInitialize)treeListLayoutItem).EndInit();
      ((ISupportInitialize)Root).EndInit();
      ((ISupportInitialize)marginLeft).EndInit();
      ((ISupportInitialize)marginRight).EndInit();
      ((ISupportInitialize)marginTop).EndInit();
      ((ISupportInitialize)marginBottom).EndInit();
      ((ISupportInitialize)okButtonLayoutItem).EndInit();
      ((ISupportInitialize)cancelButtonLayoutItem).EndInit();
      ((ISupportInitialize)emptySpaceItem1).EndInit();
      ((ISupportInitialize)spaceLeftOfButtons).EndInit();
      ((ISupportInitialize)spaceAboveButtons).EndInit();
      ((ISupportInitialize)infoLabelLayoutItem).EndInit();
      ((ISupportInitialize)spaceBelowInfoLabel).EndInit();
      ((ISupportInitialize)layoutControlItem1).EndInit();
      ResumeLayout(false);
    }
  }
}
