/*
 * Shows a modal dialog that mirrors five boolean fields of a SlidewiseSettings object as
 * checkboxes and writes them back when OK is pressed. The constructor stores the caller's
 * settings, builds the layout, scales it for DPI, recentres it and then loads the checkbox states.
 * The OK click handler copies every checkbox back into that same object and calls Save. Cancel
 * only sets a DialogResult and has no handler, so this code changes nothing on Cancel. The
 * close-file warning checkbox is the inverse of its setting.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn;

/// <summary>
///     The preferences form for Slidewise.
///     NB: this form uses flexible sizing & positioning so it can expand if needed.
/// </summary>
internal class PreferencesForm : XtraForm
{
    #region Fields

    /// <summary>
    /// The caller's settings instance, not a copy: the OK handler mutates it in place, so the
    /// caller sees the new values even before reading the dialog result.
    /// </summary>
    private SlidewiseSettings settings;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
    private DevExpress.Utils.DPIAwareImageCollection warningImages;
    private DevExpress.XtraLayout.EmptySpaceItem marginTop;
    private DevExpress.XtraLayout.EmptySpaceItem marginRight;
    private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
    private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem buttonSpacing;
    private DevExpress.XtraEditors.CheckEdit showSlidewiseOnHomeTabCheck;
    private DevExpress.XtraLayout.LayoutControlItem showSlidewiseOnHomeTabLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem spaceAboveButtons;
    private DevExpress.XtraEditors.CheckEdit showOnPresentationOpenCheck;
    private DevExpress.XtraLayout.LayoutControlItem showOnPresentationOpenLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
    private DevExpress.XtraEditors.CheckEdit showCloseFileWarningCheck;
    private DevExpress.XtraLayout.LayoutControlItem showCloseFileWarningLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem spacer1;
    private DevExpress.XtraLayout.EmptySpaceItem spacer2;
    private DevExpress.XtraEditors.CheckEdit enableAutoUpdateCheck;
    private DevExpress.XtraLayout.LayoutControlItem enableAutoUpdateLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem spacer3;
    private DevExpress.XtraEditors.CheckEdit showHexColoursCheck;
    private DevExpress.XtraLayout.EmptySpaceItem spacer4;
    private DevExpress.XtraLayout.LayoutControlItem showHexColoursLayoutItem;

    #endregion

    #region Constructors

    /// <summary>
    ///     Initializes a new <see cref="PreferencesForm" /> instance.
    /// </summary>
    public PreferencesForm(SlidewiseSettings settings)
    {
        this.settings = settings;

        // Start within the main Powerpoint window
        StartPosition = FormStartPosition.CenterParent;
        Icon          = Resources.SlidewiseIcon;

        // Must run before the lines below, because the buttons, checkboxes and layout control are
        // null until it creates them.
        InitializeComponent();

        // Put the cursor in the OK button so Enter hits that and not Revert
        ActiveControl = okButton;

        // Adjust for high DPI if needed
        DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);

        // There's probably a better way to do this than having to manually recentre after scaling etc
        CenterToParent();

        // Set the checkboxes to the current values
        showSlidewiseOnHomeTabCheck.Checked = settings.ShowGroupOnHomeTab;
        showOnPresentationOpenCheck.Checked = settings.ShowOnPresentationOpen;
        // Inverted on purpose: the checkbox asks whether to show the warning, while the setting
        // records whether to suppress it, so a SuppressCloseFileWarning of true shows as
        // unchecked.
        showCloseFileWarningCheck.Checked   = !settings.SuppressCloseFileWarning;
        enableAutoUpdateCheck.Checked       = settings.EnableAutoUpdates;
        showHexColoursCheck.Checked         = settings.ShowHexColours;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Click fires before the form closes with the button's DialogResult.OK, so the settings are
    /// saved by the time the caller sees OK.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        settings.ShowGroupOnHomeTab        = showSlidewiseOnHomeTabCheck.Checked;
        settings.ShowOnPresentationOpen    = showOnPresentationOpenCheck.Checked;
        // Re-inverts the checkbox so it round-trips with the constructor: ticked means not
        // suppressed.
        settings.SuppressCloseFileWarning  = !showCloseFileWarningCheck.Checked;
        settings.EnableAutoUpdates         = enableAutoUpdateCheck.Checked;
        settings.ShowHexColours            = showHexColoursCheck.Checked;
        // Called once, after all five fields are assigned, so the persisted state matches the
        // whole dialog.
        settings.Save();
    }

    #endregion

    #region Method Overrides

    /// <inheritdoc />
    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components holds the image collection created with it. The layout control and its
        // children sit in Controls and are disposed by the base call.
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components                    = new System.ComponentModel.Container();
        var resources                      = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
        this.layoutControl1                = new DevExpress.XtraLayout.LayoutControl();
        this.showHexColoursCheck           = new DevExpress.XtraEditors.CheckEdit();
        this.showCloseFileWarningCheck     = new DevExpress.XtraEditors.CheckEdit();
        this.showOnPresentationOpenCheck   = new DevExpress.XtraEditors.CheckEdit();
        this.cancelButton                  = new DevExpress.XtraEditors.SimpleButton();
        this.okButton                      = new DevExpress.XtraEditors.SimpleButton();
        this.showSlidewiseOnHomeTabCheck   = new DevExpress.XtraEditors.CheckEdit();
        this.enableAutoUpdateCheck         = new DevExpress.XtraEditors.CheckEdit();
        this.Root                          = new DevExpress.XtraLayout.LayoutControlGroup();
        this.marginTop                     = new DevExpress.XtraLayout.EmptySpaceItem();
        this.marginBottom                  = new DevExpress.XtraLayout.EmptySpaceItem();
        this.marginLeft                    = new DevExpress.XtraLayout.EmptySpaceItem();
        this.marginRight                   = new DevExpress.XtraLayout.EmptySpaceItem();
        this.okButtonLayoutItem            = new DevExpress.XtraLayout.LayoutControlItem();
        this.cancelButtonLayoutItem        = new DevExpress.XtraLayout.LayoutControlItem();
        this.buttonSpacing                 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.showSlidewiseOnHomeTabLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
        this.spaceAboveButtons             = new DevExpress.XtraLayout.EmptySpaceItem();
        this.showOnPresentationOpenLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
        this.spaceLeftOfButtons            = new DevExpress.XtraLayout.EmptySpaceItem();
        this.showCloseFileWarningLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
        this.spacer1                       = new DevExpress.XtraLayout.EmptySpaceItem();
        this.spacer2                       = new DevExpress.XtraLayout.EmptySpaceItem();
        this.enableAutoUpdateLayoutItem    = new DevExpress.XtraLayout.LayoutControlItem();
        this.spacer3                       = new DevExpress.XtraLayout.EmptySpaceItem();
        this.spacer4                       = new DevExpress.XtraLayout.EmptySpaceItem();
        this.showHexColoursLayoutItem      = new DevExpress.XtraLayout.LayoutControlItem();
        this.warningImages                 = new DevExpress.Utils.DPIAwareImageCollection(this.components);
        ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.showHexColoursCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showCloseFileWarningCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showOnPresentationOpenCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showSlidewiseOnHomeTabCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.enableAutoUpdateCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.marginTop).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.marginBottom).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.marginLeft).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.marginRight).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.okButtonLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.cancelButtonLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.buttonSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showSlidewiseOnHomeTabLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spaceAboveButtons).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showOnPresentationOpenLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spaceLeftOfButtons).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showCloseFileWarningLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.enableAutoUpdateLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.showHexColoursLayoutItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.warningImages).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.AllowCustomization = false;
        this.layoutControl1.Controls.Add(this.showHexColoursCheck);
        this.layoutControl1.Controls.Add(this.showCloseFileWarningCheck);
        this.layoutControl1.Controls.Add(this.showOnPresentationOpenCheck);
        this.layoutControl1.Controls.Add(this.cancelButton);
        this.layoutControl1.Controls.Add(this.okButton);
        this.layoutControl1.Controls.Add(this.showSlidewiseOnHomeTabCheck);
        this.layoutControl1.Controls.Add(this.enableAutoUpdateCheck);
        resources.ApplyResources(this.layoutControl1, "layoutControl1");
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
            new System.Drawing.Rectangle(1110, 247, 650, 400);
        this.layoutControl1.Root = this.Root;
        // 
        // showHexColoursCheck
        // 
        resources.ApplyResources(this.showHexColoursCheck, "showHexColoursCheck");
        this.showHexColoursCheck.Name = "showHexColoursCheck";
        this.showHexColoursCheck.Properties.Caption = resources.GetString("showHexColoursCheck.Properties.Caption");
        this.showHexColoursCheck.StyleController = this.layoutControl1;
        // 
        // showCloseFileWarningCheck
        // 
        resources.ApplyResources(this.showCloseFileWarningCheck, "showCloseFileWarningCheck");
        this.showCloseFileWarningCheck.Name = "showCloseFileWarningCheck";
        this.showCloseFileWarningCheck.Properties.Caption =
            resources.GetString("showCloseFileWarningCheck.Properties.Caption");
        this.showCloseFileWarningCheck.StyleController = this.layoutControl1;
        // 
        // showOnPresentationOpenCheck
        // 
        resources.ApplyResources(this.showOnPresentationOpenCheck, "showOnPresentationOpenCheck");
        this.showOnPresentationOpenCheck.Name = "showOnPresentationOpenCheck";
        this.showOnPresentationOpenCheck.Properties.Caption =
            resources.GetString("showOnPresentationOpenCheck.Properties.Caption");
        this.showOnPresentationOpenCheck.StyleController = this.layoutControl1;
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
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // showSlidewiseOnHomeTabCheck
        // 
        resources.ApplyResources(this.showSlidewiseOnHomeTabCheck, "showSlidewiseOnHomeTabCheck");
        this.showSlidewiseOnHomeTabCheck.Name = "showSlidewiseOnHomeTabCheck";
        this.showSlidewiseOnHomeTabCheck.Properties.Caption =
            resources.GetString("showSlidewiseOnHomeTabCheck.Properties.Caption");
        this.showSlidewiseOnHomeTabCheck.StyleController = this.layoutControl1;
        // 
        // enableAutoUpdateCheck
        // 
        resources.ApplyResources(this.enableAutoUpdateCheck, "enableAutoUpdateCheck");
        this.enableAutoUpdateCheck.Name = "enableAutoUpdateCheck";
        this.enableAutoUpdateCheck.Properties.Caption = resources.GetString("enableAutoUpdateCheck.Properties.Caption");
        this.enableAutoUpdateCheck.StyleController = this.layoutControl1;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders     = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible             = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            this.marginTop, this.marginBottom, this.marginLeft, this.marginRight, this.okButtonLayoutItem,
            this.cancelButtonLayoutItem, this.buttonSpacing, this.showSlidewiseOnHomeTabLayoutItem,
            this.spaceAboveButtons, this.showOnPresentationOpenLayoutItem, this.spaceLeftOfButtons,
            this.showCloseFileWarningLayoutItem, this.spacer1, this.spacer2, this.enableAutoUpdateLayoutItem,
            this.spacer3, this.spacer4, this.showHexColoursLayoutItem
        });
        this.Root.Name     = "Root";
        this.Root.Padding  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.Root.Size     = new System.Drawing.Size(382, 186);
        this.Root.TextVisible                     = false;
        // 
        // marginTop
        // 
        this.marginTop.AllowHotTrack          = false;
        this.marginTop.Location               = new System.Drawing.Point(11, 0);
        this.marginTop.MaxSize                = new System.Drawing.Size(360, 11);
        this.marginTop.MinSize                = new System.Drawing.Size(360, 11);
        this.marginTop.Name                   = "marginTop";
        this.marginTop.Padding                = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.marginTop.Size = new System.Drawing.Size(360, 11);
        this.marginTop.SizeConstraintsType    = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.marginTop.TextSize               = new System.Drawing.Size(0, 0);
        // 
        // marginBottom
        // 
        this.marginBottom.AllowHotTrack       = false;
        this.marginBottom.Location            = new System.Drawing.Point(11, 175);
        this.marginBottom.MaxSize             = new System.Drawing.Size(1, 11);
        this.marginBottom.MinSize             = new System.Drawing.Size(1, 11);
        this.marginBottom.Name                = "marginBottom";
        this.marginBottom.Padding             = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.marginBottom.Size = new System.Drawing.Size(360, 11);
        this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.marginBottom.TextSize            = new System.Drawing.Size(0, 0);
        // 
        // marginLeft
        // 
        this.marginLeft.AllowHotTrack         = false;
        this.marginLeft.Location              = new System.Drawing.Point(0, 0);
        this.marginLeft.MaxSize               = new System.Drawing.Size(11, 1);
        this.marginLeft.MinSize               = new System.Drawing.Size(11, 1);
        this.marginLeft.Name                  = "marginLeft";
        this.marginLeft.Size = new System.Drawing.Size(11, 186);
        this.marginLeft.SizeConstraintsType   = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.marginLeft.TextSize              = new System.Drawing.Size(0, 0);
        // 
        // marginRight
        // 
        this.marginRight.AllowHotTrack        = false;
        this.marginRight.Location             = new System.Drawing.Point(371, 0);
        this.marginRight.MaxSize              = new System.Drawing.Size(11, 1);
        this.marginRight.MinSize              = new System.Drawing.Size(11, 1);
        this.marginRight.Name                 = "marginRight";
        this.marginRight.Padding              = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.marginRight.Size = new System.Drawing.Size(11, 186);
        this.marginRight.SizeConstraintsType  = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.marginRight.TextSize             = new System.Drawing.Size(0, 0);
        // 
        // okButtonLayoutItem
        // 
        this.okButtonLayoutItem.Control       = this.okButton;
        this.okButtonLayoutItem.Location      = new System.Drawing.Point(214, 152);
        this.okButtonLayoutItem.MaxSize       = new System.Drawing.Size(75, 23);
        this.okButtonLayoutItem.MinSize       = new System.Drawing.Size(75, 23);
        this.okButtonLayoutItem.Name          = "okButtonLayoutItem";
        this.okButtonLayoutItem.Padding       = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.okButtonLayoutItem.Size          = new System.Drawing.Size(75, 23);
        this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.okButtonLayoutItem.TextSize      = new System.Drawing.Size(0, 0);
        this.okButtonLayoutItem.TextVisible              = false;
        // 
        // cancelButtonLayoutItem
        // 
        this.cancelButtonLayoutItem.Control      = this.cancelButton;
        this.cancelButtonLayoutItem.Location     = new System.Drawing.Point(296, 152);
        this.cancelButtonLayoutItem.MaxSize      = new System.Drawing.Size(75, 23);
        this.cancelButtonLayoutItem.MinSize      = new System.Drawing.Size(75, 23);
        this.cancelButtonLayoutItem.Name         = "cancelButtonLayoutItem";
        this.cancelButtonLayoutItem.Padding      = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.cancelButtonLayoutItem.Size         = new System.Drawing.Size(75, 23);
        this.cancelButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.cancelButtonLayoutItem.TextSize     = new System.Drawing.Size(0, 0);
        this.cancelButtonLayoutItem.TextVisible             = false;
        // 
        // buttonSpacing
        // 
        this.buttonSpacing.AllowHotTrack      = false;
        this.buttonSpacing.Location           = new System.Drawing.Point(289, 152);
        this.buttonSpacing.MaxSize            = new System.Drawing.Size(7, 23);
        this.buttonSpacing.MinSize            = new System.Drawing.Size(7, 23);
        this.buttonSpacing.Name               = "buttonSpacing";
        this.buttonSpacing.Padding            = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.buttonSpacing.Size               = new System.Drawing.Size(7, 23);
        this.buttonSpacing.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.buttonSpacing.TextSize           = new System.Drawing.Size(0, 0);
        // 
        // showSlidewiseOnHomeTabLayoutItem
        // 
        this.showSlidewiseOnHomeTabLayoutItem.Control = this.showSlidewiseOnHomeTabCheck;
        this.showSlidewiseOnHomeTabLayoutItem.Location = new System.Drawing.Point(11, 11);
        this.showSlidewiseOnHomeTabLayoutItem.Name    = "showSlidewiseOnHomeTabLayoutItem";
        this.showSlidewiseOnHomeTabLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.showSlidewiseOnHomeTabLayoutItem.Size    = new System.Drawing.Size(360, 19);
        this.showSlidewiseOnHomeTabLayoutItem.TextSize = new System.Drawing.Size(0, 0);
        this.showSlidewiseOnHomeTabLayoutItem.TextVisible = false;
        // 
        // spaceAboveButtons
        // 
        this.spaceAboveButtons.AllowHotTrack  = false;
        this.spaceAboveButtons.Location       = new System.Drawing.Point(11, 134);
        this.spaceAboveButtons.MaxSize        = new System.Drawing.Size(1, 18);
        this.spaceAboveButtons.MinSize        = new System.Drawing.Size(1, 18);
        this.spaceAboveButtons.Name           = "spaceAboveButtons";
        this.spaceAboveButtons.Padding        = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.spaceAboveButtons.Size           = new System.Drawing.Size(360, 18);
        this.spaceAboveButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.spaceAboveButtons.TextSize       = new System.Drawing.Size(0, 0);
        // 
        // showOnPresentationOpenLayoutItem
        // 
        this.showOnPresentationOpenLayoutItem.Control = this.showOnPresentationOpenCheck;
        this.showOnPresentationOpenLayoutItem.Location = new System.Drawing.Point(11, 37);
        this.showOnPresentationOpenLayoutItem.Name    = "showOnPresentationOpenLayoutItem";
        this.showOnPresentationOpenLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.showOnPresentationOpenLayoutItem.Size    = new System.Drawing.Size(360, 19);
        this.showOnPresentationOpenLayoutItem.TextSize = new System.Drawing.Size(0, 0);
        this.showOnPresentationOpenLayoutItem.TextVisible = false;
        // 
        // spaceLeftOfButtons
        // 
        this.spaceLeftOfButtons.AllowHotTrack = false;
        this.spaceLeftOfButtons.Location      = new System.Drawing.Point(11, 152);
        this.spaceLeftOfButtons.Name          = "spaceLeftOfButtons";
        this.spaceLeftOfButtons.Size          = new System.Drawing.Size(203, 23);
        this.spaceLeftOfButtons.TextSize      = new System.Drawing.Size(0, 0);
        // 
        // showCloseFileWarningLayoutItem
        // 
        this.showCloseFileWarningLayoutItem.Control = this.showCloseFileWarningCheck;
        this.showCloseFileWarningLayoutItem.Location = new System.Drawing.Point(11, 63);
        this.showCloseFileWarningLayoutItem.Name     = "showCloseFileWarningLayoutItem";
        this.showCloseFileWarningLayoutItem.Padding  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.showCloseFileWarningLayoutItem.Size     = new System.Drawing.Size(360, 19);
        this.showCloseFileWarningLayoutItem.TextSize = new System.Drawing.Size(0, 0);
        this.showCloseFileWarningLayoutItem.TextVisible = false;
        // 
        // spacer1
        // 
        this.spacer1.AllowHotTrack            = false;
        this.spacer1.Location                 = new System.Drawing.Point(11, 30);
        this.spacer1.MaxSize                  = new System.Drawing.Size(1, 7);
        this.spacer1.MinSize                  = new System.Drawing.Size(1, 7);
        this.spacer1.Name                     = "spacer1";
        this.spacer1.Padding                  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.spacer1.Size = new System.Drawing.Size(360, 7);
        this.spacer1.SizeConstraintsType      = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.spacer1.TextSize                 = new System.Drawing.Size(0, 0);
        // 
        // spacer2
        // 
        this.spacer2.AllowHotTrack            = false;
        this.spacer2.Location                 = new System.Drawing.Point(11, 56);
        this.spacer2.MaxSize                  = new System.Drawing.Size(1, 7);
        this.spacer2.MinSize                  = new System.Drawing.Size(1, 7);
        this.spacer2.Name                     = "spacer2";
        this.spacer2.Padding                  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.spacer2.Size = new System.Drawing.Size(360, 7);
        this.spacer2.SizeConstraintsType      = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.spacer2.TextSize                 = new System.Drawing.Size(0, 0);
        // 
        // enableAutoUpdateLayoutItem
        // 
        this.enableAutoUpdateLayoutItem.Control = this.enableAutoUpdateCheck;
        this.enableAutoUpdateLayoutItem.Location = new System.Drawing.Point(11, 89);
        this.enableAutoUpdateLayoutItem.Name     = "enableAutoUpdateLayoutItem";
        this.enableAutoUpdateLayoutItem.Padding  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.enableAutoUpdateLayoutItem.Size     = new System.Drawing.Size(360, 19);
        this.enableAutoUpdateLayoutItem.TextSize = new System.Drawing.Size(0, 0);
        this.enableAutoUpdateLayoutItem.TextVisible = false;
        // 
        // spacer3
        // 
        this.spacer3.AllowHotTrack            = false;
        this.spacer3.Location                 = new System.Drawing.Point(11, 82);
        this.spacer3.MaxSize                  = new System.Drawing.Size(1, 7);
        this.spacer3.MinSize                  = new System.Drawing.Size(1, 7);
        this.spacer3.Name                     = "spacer3";
        this.spacer3.Padding                  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.spacer3.Size = new System.Drawing.Size(360, 7);
        this.spacer3.SizeConstraintsType      = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.spacer3.TextSize                 = new System.Drawing.Size(0, 0);
        // 
        // spacer4
        // 
        this.spacer4.AllowHotTrack            = false;
        this.spacer4.Location                 = new System.Drawing.Point(11, 108);
        this.spacer4.MaxSize                  = new System.Drawing.Size(1, 7);
        this.spacer4.MinSize                  = new System.Drawing.Size(1, 7);
        this.spacer4.Name                     = "spacer4";
        this.spacer4.Padding                  = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.spacer4.Size = new System.Drawing.Size(360, 7);
        this.spacer4.SizeConstraintsType      = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.spacer4.TextSize                 = new System.Drawing.Size(0, 0);
        // 
        // showHexColoursLayoutItem
        // 
        this.showHexColoursLayoutItem.Control = this.showHexColoursCheck;
        this.showHexColoursLayoutItem.Location = new System.Drawing.Point(11, 115);
        this.showHexColoursLayoutItem.Name    = "showHexColoursLayoutItem";
        this.showHexColoursLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.showHexColoursLayoutItem.Size    = new System.Drawing.Size(360, 19);
        this.showHexColoursLayoutItem.TextSize = new System.Drawing.Size(0, 0);
        this.showHexColoursLayoutItem.TextVisible = false;
        // 
        // warningImages
        // 
        this.warningImages.Images.AddRange(new DevExpress.Utils.DefaultImage[]
        {
            new DevExpress.Utils.DefaultImage(new DevExpress.Utils.ProjectImageLocator(typeof(global::Valmeria.SharedAddIn.Properties.Resources), "Warning", "Warning"),
                new DevExpress.Utils.DPIAwareImage[]
                {
                    new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(global::Valmeria.SharedAddIn.Properties.Resources), "Warning125", "Warning125"), 120),
                    new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(global::Valmeria.SharedAddIn.Properties.Resources), "Warning150", "Warning150"), 144),
                    new DevExpress.Utils.DPIAwareImage(new DevExpress.Utils.ProjectImageLocator(typeof(global::Valmeria.SharedAddIn.Properties.Resources), "Warning200", "Warning200"), 192)
                })
        });
        resources.ApplyResources(this.warningImages, "warningImages");
        this.warningImages.Owner = this;
        this.warningImages.Stream = ((DevExpress.Utils.DPIAwareImageCollectionStreamer)(resources.GetObject("warningImages.Stream")));
        // 
        // PreferencesForm
        // 
        this.AcceptButton         = this.okButton;
        this.Appearance.Options.UseFont = true;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode        = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton         = this.cancelButton;
        this.Controls.Add(this.layoutControl1);
        this.FormBorderStyle      = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox          = false;
        this.MinimizeBox          = false;
        this.Name                 = "PreferencesForm";
        ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.showHexColoursCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showCloseFileWarningCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showOnPresentationOpenCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showSlidewiseOnHomeTabCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.enableAutoUpdateCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.marginTop).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.marginBottom).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.marginLeft).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.marginRight).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.okButtonLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.cancelButtonLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.buttonSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showSlidewiseOnHomeTabLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spaceAboveButtons).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showOnPresentationOpenLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spaceLeftOfButtons).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showCloseFileWarningLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.enableAutoUpdateLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer3).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spacer4).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.showHexColoursLayoutItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.warningImages).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
