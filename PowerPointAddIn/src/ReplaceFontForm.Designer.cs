using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Valmeria.SharedAddIn;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    partial class ReplaceFontForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceFontForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.targetFontDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sourceFontsList = new NxCheckedListBoxControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sourceFontsListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.targetFontLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonSpacer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.warningImages = new DevExpress.Utils.DPIAwareImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetFontDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFontsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFontsListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetFontLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.targetFontDropdown);
            this.layoutControl1.Controls.Add(this.sourceFontsList);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(942, 287, 650, 400);
            this.layoutControl1.Root = this.Root;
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
            this.okButton.AutoWidthInLayoutControl = true;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // targetFontDropdown
            // 
            resources.ApplyResources(this.targetFontDropdown, "targetFontDropdown");
            this.targetFontDropdown.Name = "targetFontDropdown";
            this.targetFontDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("targetFontDropdown.Properties.Buttons")))),
            });
            this.targetFontDropdown.Properties.NullValuePrompt = resources.GetString("targetFontDropdown.Properties.NullValuePrompt");
            this.targetFontDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.targetFontDropdown.StyleController = this.layoutControl1;
            this.targetFontDropdown.SelectedIndexChanged += new System.EventHandler(this.targetFontDropdown_SelectedIndexChanged);
            // 
            // sourceFontsList
            // 
            this.sourceFontsList.CheckOnClick = true;
            resources.ApplyResources(this.sourceFontsList, "sourceFontsList");
            this.sourceFontsList.Name = "sourceFontsList";
            this.sourceFontsList.StyleController = this.layoutControl1;
            this.sourceFontsList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.sourceFontsList_ItemCheck);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.sourceFontsListLayoutItem,
            this.emptySpaceItem1,
            this.targetFontLayoutItem,
            this.okButtonLayoutItem,
            this.cancelButtonLayoutItem,
            this.marginBottom,
            this.marginLeft,
            this.marginRight,
            this.marginTop,
            this.buttonSpacer,
            this.emptySpaceItem3,
            this.emptySpaceItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(422, 415);
            this.Root.TextVisible = false;
            // 
            // sourceFontsListLayoutItem
            // 
            this.sourceFontsListLayoutItem.Control = this.sourceFontsList;
            resources.ApplyResources(this.sourceFontsListLayoutItem, "sourceFontsListLayoutItem");
            this.sourceFontsListLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.sourceFontsListLayoutItem.MaxSize = new System.Drawing.Size(0, 312);
            this.sourceFontsListLayoutItem.MinSize = new System.Drawing.Size(400, 312);
            this.sourceFontsListLayoutItem.Name = "sourceFontsListLayoutItem";
            this.sourceFontsListLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.sourceFontsListLayoutItem.Size = new System.Drawing.Size(400, 312);
            this.sourceFontsListLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.sourceFontsListLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.sourceFontsListLayoutItem.TextSize = new System.Drawing.Size(141, 15);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(11, 381);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(173, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // targetFontLayoutItem
            // 
            this.targetFontLayoutItem.Control = this.targetFontDropdown;
            this.targetFontLayoutItem.Location = new System.Drawing.Point(11, 330);
            this.targetFontLayoutItem.Name = "targetFontLayoutItem";
            this.targetFontLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.targetFontLayoutItem.Size = new System.Drawing.Size(400, 40);
            resources.ApplyResources(this.targetFontLayoutItem, "targetFontLayoutItem");
            this.targetFontLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.targetFontLayoutItem.TextSize = new System.Drawing.Size(141, 15);
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(184, 381);
            this.okButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 23);
            this.okButtonLayoutItem.MinSize = new System.Drawing.Size(1, 23);
            this.okButtonLayoutItem.Name = "okButtonLayoutItem";
            this.okButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.okButtonLayoutItem.Size = new System.Drawing.Size(145, 23);
            this.okButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(336, 381);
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
            this.marginBottom.Location = new System.Drawing.Point(11, 404);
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
            this.marginLeft.Size = new System.Drawing.Size(11, 404);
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
            this.marginRight.Size = new System.Drawing.Size(11, 404);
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
            this.buttonSpacer.Location = new System.Drawing.Point(329, 381);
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
            this.emptySpaceItem3.Location = new System.Drawing.Point(11, 370);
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
            this.emptySpaceItem4.Location = new System.Drawing.Point(11, 323);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(7, 7);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(400, 7);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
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
            // ReplaceFontForm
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
            this.Name = "ReplaceFontForm";
            this.Shown += new System.EventHandler(this.ReplaceFontForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.targetFontDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFontsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFontsListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetFontLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpacer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dictionary<int, string> specialFontNames;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit targetFontDropdown;
        private NxCheckedListBoxControl sourceFontsList;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem sourceFontsListLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem targetFontLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DPIAwareImageCollection warningImages;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem buttonSpacer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private Func<ReplaceFontForm, bool> validateFunction;
    }
}
