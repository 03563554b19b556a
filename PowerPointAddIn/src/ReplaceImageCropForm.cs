/*
 * Shows a dialog where the user either keeps a replacement image uncropped or crops it in the
 * DevExpress image editor, which is locked to a single aspect ratio. The caller loads the image
 * with LoadReplacementImage and shows the dialog. After an OK result, the caller reads
 * CroppedImagePngStream. When the editor opens, replacementImage_ImageEditorDialogShowing cuts it
 * down to the crop command, fixes the crop ratio to AspectRatio and hooks
 * ImageEditorDialogForm_Shown. That handler hides the sizing controls and wires Apply to Save, so
 * a confirmed crop is written back into replacementImage. The dialog closes with OK after a crop,
 * No for no crop, or Cancel through cancelButton or Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ImageEditor;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
    public class ReplaceImageCropForm : XtraForm
    {
        /// <summary>
        /// This is used only by helpLink_Click, to reach the add-in's web link service.
        /// </summary>
        private ThisAddIn addIn = null;
        /// <summary>
        /// Width divided by height. The default is 4:3, which is 4 / 3 = 1.3333334 as a float.
        /// </summary>
        public float AspectRatio { get; set; } = 1.3333334f;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// This control stores the image before and after cropping and hosts the editor dialog. Its
        /// layout item is set to Visibility Never, so it is never shown as a preview.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit replacementImage;
        private DevExpress.XtraLayout.LayoutControlItem replacementImageLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem marginLeft;
        private DevExpress.XtraLayout.EmptySpaceItem marginTop;
        private DevExpress.XtraLayout.EmptySpaceItem marginRight;
        private DevExpress.XtraLayout.EmptySpaceItem marginBottom;
        private DevExpress.XtraEditors.LabelControl topInfoLabel;
        private DevExpress.XtraLayout.LayoutControlItem topInfoLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowTopInfo;
        private DevExpress.XtraEditors.SimpleButton chooseCropButton;
        private DevExpress.XtraLayout.LayoutControlItem chooseCropButtonLayoutItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfButtons;
        private DevExpress.XtraLayout.EmptySpaceItem spaceAboveFooter;
        private DevExpress.XtraLayout.EmptySpaceItem spaceBelowOriginalImageLabel;
        private DevExpress.XtraEditors.SimpleButton noCropButton;
        private DevExpress.XtraLayout.LayoutControlItem noCropButtonLayoutItem;
        private DevExpress.XtraEditors.LabelControl topHeadingLabel;
        private DevExpress.XtraLayout.LayoutControlItem topHeadingLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceUnderTopHeading;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        private DevExpress.XtraLayout.LayoutControlItem helpLinkLayoutItem;
        private DevExpress.XtraEditors.LabelControl cropWarningLabel;
        private DevExpress.XtraLayout.LayoutControlItem cropWarningLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceLeftOfWarning;

        /// <summary>
        /// When showWarning is false, the warning row is dropped from the layout.
        /// </summary>
        public ReplaceImageCropForm(ThisAddIn addIn, bool showWarning=false)
        {
            this.addIn = addIn;

            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.SlidewiseIcon;

            // This must run before the lines below, because it creates every control they touch.
            InitializeComponent();

            // We don't want to show the context menu
            replacementImage.ContextMenuStrip = new ContextMenuStrip(); // So empty

            if (showWarning)
            {
                cropWarningLabel.Appearance.ForeColor = GlobalStyles.WarningTextColour;
            }
            else
            {
                // Never removes the item from the layout, so the remaining items close up the gap
                // instead of leaving an empty row.
                cropWarningLabelLayoutItem.Visibility = LayoutVisibility.Never;
            }

            // Scaling runs after InitializeComponent so it applies to the designer's sizes and not
            // to empty ones.
            DpiScalingUtils.ScaleLayoutForDpi(this, layoutControl1);
        }

        /// <summary>
        /// This replaces any image loaded earlier. ShowImageEditorDialog and CroppedImagePngStream
        /// both work on the image set here.
        /// </summary>
        public void LoadReplacementImage(Stream stream)
        {
            // GDI+ requires the stream to stay open for as long as the image is in use, so the
            // caller must not dispose it early.
            replacementImage.Image = Image.FromStream(stream);
        }

        /// <summary>
        /// A new stream is created on each read, and the caller owns and disposes it. The position
        /// is reset to 0 so the caller can read the PNG from the start.
        /// </summary>
        public Stream CroppedImagePngStream
        {
            get
            {
                var rtn = new MemoryStream();
                try
                {
                    // This saves whatever the PictureEdit holds now: the cropped image after OK,
                    // otherwise the loaded one, re-encoded as PNG whatever its source format. With
                    // no image loaded, this call throws and the catch disposes the stream.
                    replacementImage.Image.Save(rtn, ImageFormat.Png);
                    rtn.Seek(0, SeekOrigin.Begin);
                    return rtn;
                }
                catch (Exception)
                {
                    // If saving fails, the partly written stream is disposed before the exception
                    // is rethrown.
                    rtn.Dispose();
                    throw;
                }
            }
        }

        /// <summary>
        /// chooseCropButton is the form's AcceptButton, so pressing Enter runs this handler too.
        /// </summary>
        private void chooseCropButton_Click(object sender, EventArgs e)
        {
            // Only an OK result from the editor closes this dialog, and it closes with OK, meaning
            // the image was cropped.
            if (DialogResult.OK == replacementImage.ShowImageEditorDialog())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void noCropButton_Click(object sender, EventArgs e)
        {
            // No signals that the user wants the replacement image kept uncropped.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// The PictureEdit raises this before its editor dialog appears, so the command list and
        /// the form can still be changed here.
        /// </summary>
        private void replacementImage_ImageEditorDialogShowing(object sender, ImageEditorDialogShowingEventArgs e)
        {
            // Only the crop command is kept, so the editor opens directly in crop mode with no
            // other tools. If the crop command isn't found, the editor opens with its full default
            // command set.
            var cropCommand = e.Commands.Where(cmd => cmd is CropGraphicOperationCommand).FirstOrDefault();
            if (cropCommand != null)
            {
                // The command list is cleared after cropCommand has been read from it, so
                // cropCommand stays usable below.
                e.Commands.Clear();

                // The crop command is run against the editor control, which is found by its
                // control name anywhere in the form's control tree.
                ImageEditorControl imageEditor = e.Form.Controls.Find("ImageEditorControl", true).FirstOrDefault() as ImageEditorControl;
                // This is subscribed here because the editor form exists only from this event
                // onward.
                e.Form.Shown += ImageEditorDialogForm_Shown;
                // The lambda reads AspectRatio when the editor builds its crop options, so a value
                // set on this dialog any time before the crop button is pressed is the one used.
                e.Form.CustomizeCropOptions += (cropSender, cropOptions) => 
                {
                    // Only one aspect ratio is offered, so the user cannot pick a crop shape that
                    // differs from the original's.
                    cropOptions.AspectRatios.Clear();
                    // The ratio is width over height. For example, at the default 1.3333334 a crop
                    // box 400 pixels wide is 300 pixels high.
                    cropOptions.AspectRatios.Add(new AspectRatioInfo(AspectRatio, string.Empty));
                    // The starting crop region is set to 100 percent of the image.
                    cropOptions.CropRegionToImageRatio = 100;
                };
                // The crop is executed before the dialog is shown, so the editor is already in
                // crop mode when it appears.
                cropCommand.Execute(imageEditor);
            }
        }

        /// <summary>
        /// This hides one editor control by its designer name, searching nested containers.
        /// </summary>
        private void HideControl(ImageEditorDialogForm form, string name)
        {
            // The search includes nested child controls. A name that isn't found is ignored, so
            // layout changes in the editor form don't throw here.
            var control = form.Controls.Find(name, true).FirstOrDefault();
            if (control != null)
            {
                control.Visible = false;
            }
        }

        private void ImageEditorDialogForm_Shown(object sender, EventArgs e)
        {
            // This handler is only attached in replacementImage_ImageEditorDialogShowing. The null
            // check covers any other sender.
            var form = sender as ImageEditorDialogForm;
            if (form != null)
            {
                // The editor window takes this dialog's title, so both windows read as one task.
                form.Text = this.Text;
                // These are the editor's sizing and ratio controls. Hiding them leaves the single
                // fixed ratio as the only crop shape. A name the editor lacks is skipped by
                // HideControl.
                HideControl(form, "labelStr");
                HideControl(form, "trackbarControl1");
                HideControl(form, "comboBoxEdit1");
                HideControl(form, "labelWidth");
                HideControl(form, "labelHeight");
                HideControl(form, "teWidth");
                HideControl(form, "teHeight");
                (form.Controls.Find("labelAspect", true).FirstOrDefault() as LabelControl).Text = Properties.Resources.CropDialogMessage;

                // The as casts turn a missing or differently typed button into null, and the
                // checks below then skip that rewiring.
                var btnApply = form.Controls.Find("btnApply", true).FirstOrDefault() as SimpleButton;
                var btnCancel = form.Controls.Find("btnCancel", true).FirstOrDefault() as SimpleButton;
                var btnSave = form.Controls.Find("btnSave", true).FirstOrDefault() as SimpleButton;
                // Both buttons are needed, because Apply forwards its click to Save.
                if (btnApply != null && btnSave != null)
                {
                    btnApply.Text = Properties.Resources.CropDialogApplyButtonText;
                    // Apply is relabelled and made to click Save, so one press both applies the
                    // crop and commits the edited image back to replacementImage.
                    btnApply.Click += (s, eventArgs) => { btnSave.PerformClick(); };
                    // Save stays live for PerformClick but is moved down by twice its height, and
                    // TabStop is cleared so the keyboard cannot reach it.
                    btnSave.SetBounds(btnSave.Left, btnSave.Top + btnSave.Height * 2, btnSave.Width, btnSave.Height);
                    btnSave.TabStop = false;
                }
                // Without this handler, Cancel is left to the editor's own behaviour.
                if (btnCancel != null)
                {
                    // Cancel closes only the editor form. chooseCropButton_Click then sees a
                    // result other than OK and leaves this dialog open.
                    btnCancel.Click += (s, eventArgs) => { form.Close(); };
                }
            }
        }

        private void helpLink_Click(object sender, EventArgs e)
        {
            // The link target is chosen by the WebLink value, not by text in this form.
            addIn.AddInServices.WebLinkService.OpenWebLink(WebLink.ReplaceImageCropHelp);
        }

        /// <summary>
        /// The components container is disposed only when it exists. The base call disposes the
        /// form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout on a 522 by 234 root with 11-pixel margins all round. For example,
        /// marginRight sits at x 511, and 511 + 11 = 522, the root width. The rows run downward:
        /// heading at y 11, info text at y 33, the no-crop button at y 74, the crop button at y
        /// 113, the warning at y 152, and the help link with Cancel at y 200. Label and button
        /// text, fonts and the form size come from the form's resources through ApplyResources.
        /// Every BeginInit is paired with an EndInit at the end, so layout is computed once, after
        /// all the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceImageCropForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cropWarningLabel = new DevExpress.XtraEditors.LabelControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.topHeadingLabel = new DevExpress.XtraEditors.LabelControl();
            this.noCropButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.chooseCropButton = new DevExpress.XtraEditors.SimpleButton();
            this.topInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.replacementImage = new DevExpress.XtraEditors.PictureEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.replacementImageLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.marginLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.marginBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.topInfoLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceBelowTopInfo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceLeftOfButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceAboveFooter = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spaceBelowOriginalImageLabel = new DevExpress.XtraLayout.EmptySpaceItem();
            this.topHeadingLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceUnderTopHeading = new DevExpress.XtraLayout.EmptySpaceItem();
            this.helpLinkLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.chooseCropButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.noCropButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cropWarningLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spaceLeftOfWarning = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.replacementImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementImageLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topInfoLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowTopInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowOriginalImageLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topHeadingLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceUnderTopHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseCropButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noCropButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropWarningLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cropWarningLabel);
            this.layoutControl1.Controls.Add(this.helpLink);
            this.layoutControl1.Controls.Add(this.topHeadingLabel);
            this.layoutControl1.Controls.Add(this.noCropButton);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.chooseCropButton);
            this.layoutControl1.Controls.Add(this.topInfoLabel);
            this.layoutControl1.Controls.Add(this.replacementImage);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1311, 221, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // cropWarningLabel
            // 
            this.cropWarningLabel.Appearance.Options.UseTextOptions = true;
            this.cropWarningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.cropWarningLabel, "cropWarningLabel");
            this.cropWarningLabel.Name = "cropWarningLabel";
            this.cropWarningLabel.StyleController = this.layoutControl1;
            // 
            // helpLink
            // 
            resources.ApplyResources(this.helpLink, "helpLink");
            this.helpLink.Name = "helpLink";
            this.helpLink.StyleController = this.layoutControl1;
            this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
            // 
            // topHeadingLabel
            // 
            this.topHeadingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topHeadingLabel.Appearance.Font")));
            this.topHeadingLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.topHeadingLabel, "topHeadingLabel");
            this.topHeadingLabel.Name = "topHeadingLabel";
            this.topHeadingLabel.StyleController = this.layoutControl1;
            // 
            // noCropButton
            // 
            this.noCropButton.Appearance.Options.UseTextOptions = true;
            this.noCropButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.noCropButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.noCropButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.noCropButton.ImageOptions.ImageToTextIndent = 16;
            this.noCropButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.actions_arrow4right;
            resources.ApplyResources(this.noCropButton, "noCropButton");
            this.noCropButton.Name = "noCropButton";
            this.noCropButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.noCropButton.StyleController = this.layoutControl1;
            this.noCropButton.Click += new System.EventHandler(this.noCropButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            // 
            // chooseCropButton
            // 
            this.chooseCropButton.Appearance.Options.UseTextOptions = true;
            this.chooseCropButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chooseCropButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chooseCropButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.chooseCropButton.ImageOptions.ImageToTextIndent = 16;
            this.chooseCropButton.ImageOptions.SvgImage = global::PowerPointAddIn.Properties.Resources.actions_arrow4right;
            resources.ApplyResources(this.chooseCropButton, "chooseCropButton");
            this.chooseCropButton.Name = "chooseCropButton";
            this.chooseCropButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.chooseCropButton.StyleController = this.layoutControl1;
            this.chooseCropButton.Click += new System.EventHandler(this.chooseCropButton_Click);
            // 
            // topInfoLabel
            // 
            resources.ApplyResources(this.topInfoLabel, "topInfoLabel");
            this.topInfoLabel.Name = "topInfoLabel";
            this.topInfoLabel.StyleController = this.layoutControl1;
            // 
            // replacementImage
            // 
            this.replacementImage.BackgroundImage = global::PowerPointAddIn.Properties.Resources.TransparentBackground;
            resources.ApplyResources(this.replacementImage, "replacementImage");
            this.replacementImage.Name = "replacementImage";
            this.replacementImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.replacementImage.Properties.Appearance.Options.UseBackColor = true;
            this.replacementImage.Properties.Caption.Visible = false;
            this.replacementImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.replacementImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.replacementImage.StyleController = this.layoutControl1;
            this.replacementImage.ImageEditorDialogShowing += new DevExpress.XtraEditors.ImageEditor.ImageEditorDialogShowingEventHandler(this.replacementImage_ImageEditorDialogShowing);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.replacementImageLayoutItem,
            this.marginLeft,
            this.marginTop,
            this.marginRight,
            this.marginBottom,
            this.topInfoLabelLayoutItem,
            this.spaceBelowTopInfo,
            this.cancelButtonLayoutItem,
            this.spaceLeftOfButtons,
            this.spaceAboveFooter,
            this.spaceBelowOriginalImageLabel,
            this.topHeadingLabelLayoutItem,
            this.spaceUnderTopHeading,
            this.helpLinkLayoutItem,
            this.chooseCropButtonLayoutItem,
            this.cropWarningLabelLayoutItem,
            this.spaceLeftOfWarning,
            this.noCropButtonLayoutItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(522, 234);
            this.Root.TextVisible = false;
            // 
            // replacementImageLayoutItem
            // 
            this.replacementImageLayoutItem.Control = this.replacementImage;
            this.replacementImageLayoutItem.Location = new System.Drawing.Point(12, 182);
            this.replacementImageLayoutItem.MaxSize = new System.Drawing.Size(1, 1);
            this.replacementImageLayoutItem.MinSize = new System.Drawing.Size(1, 1);
            this.replacementImageLayoutItem.Name = "replacementImageLayoutItem";
            this.replacementImageLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.replacementImageLayoutItem.Size = new System.Drawing.Size(499, 7);
            this.replacementImageLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.replacementImageLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.replacementImageLayoutItem.TextVisible = false;
            this.replacementImageLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // marginLeft
            // 
            this.marginLeft.AllowHotTrack = false;
            this.marginLeft.Location = new System.Drawing.Point(0, 11);
            this.marginLeft.MaxSize = new System.Drawing.Size(11, 1);
            this.marginLeft.MinSize = new System.Drawing.Size(11, 1);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginLeft.Size = new System.Drawing.Size(11, 212);
            this.marginLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginTop
            // 
            this.marginTop.AllowHotTrack = false;
            this.marginTop.Location = new System.Drawing.Point(0, 0);
            this.marginTop.MaxSize = new System.Drawing.Size(1, 11);
            this.marginTop.MinSize = new System.Drawing.Size(1, 11);
            this.marginTop.Name = "marginTop";
            this.marginTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginTop.Size = new System.Drawing.Size(522, 11);
            this.marginTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginRight
            // 
            this.marginRight.AllowHotTrack = false;
            this.marginRight.Location = new System.Drawing.Point(511, 11);
            this.marginRight.MaxSize = new System.Drawing.Size(11, 1);
            this.marginRight.MinSize = new System.Drawing.Size(11, 1);
            this.marginRight.Name = "marginRight";
            this.marginRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginRight.Size = new System.Drawing.Size(11, 212);
            this.marginRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // marginBottom
            // 
            this.marginBottom.AllowHotTrack = false;
            this.marginBottom.Location = new System.Drawing.Point(0, 223);
            this.marginBottom.MaxSize = new System.Drawing.Size(1, 11);
            this.marginBottom.MinSize = new System.Drawing.Size(1, 11);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.marginBottom.Size = new System.Drawing.Size(522, 11);
            this.marginBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.marginBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // topInfoLabelLayoutItem
            // 
            this.topInfoLabelLayoutItem.Control = this.topInfoLabel;
            this.topInfoLabelLayoutItem.Location = new System.Drawing.Point(11, 33);
            this.topInfoLabelLayoutItem.Name = "topInfoLabelLayoutItem";
            this.topInfoLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.topInfoLabelLayoutItem.Size = new System.Drawing.Size(500, 30);
            this.topInfoLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.topInfoLabelLayoutItem.TextVisible = false;
            // 
            // spaceBelowTopInfo
            // 
            this.spaceBelowTopInfo.AllowHotTrack = false;
            this.spaceBelowTopInfo.Location = new System.Drawing.Point(11, 63);
            this.spaceBelowTopInfo.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceBelowTopInfo.MinSize = new System.Drawing.Size(1, 11);
            this.spaceBelowTopInfo.Name = "spaceBelowTopInfo";
            this.spaceBelowTopInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowTopInfo.Size = new System.Drawing.Size(500, 11);
            this.spaceBelowTopInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowTopInfo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(436, 200);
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
            this.spaceLeftOfButtons.Location = new System.Drawing.Point(120, 200);
            this.spaceLeftOfButtons.Name = "spaceLeftOfButtons";
            this.spaceLeftOfButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceLeftOfButtons.Size = new System.Drawing.Size(316, 23);
            this.spaceLeftOfButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceAboveFooter
            // 
            this.spaceAboveFooter.AllowHotTrack = false;
            this.spaceAboveFooter.Location = new System.Drawing.Point(11, 189);
            this.spaceAboveFooter.MaxSize = new System.Drawing.Size(1, 11);
            this.spaceAboveFooter.MinSize = new System.Drawing.Size(1, 11);
            this.spaceAboveFooter.Name = "spaceAboveFooter";
            this.spaceAboveFooter.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceAboveFooter.Size = new System.Drawing.Size(500, 11);
            this.spaceAboveFooter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceAboveFooter.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spaceBelowOriginalImageLabel
            // 
            this.spaceBelowOriginalImageLabel.AllowHotTrack = false;
            this.spaceBelowOriginalImageLabel.Location = new System.Drawing.Point(11, 182);
            this.spaceBelowOriginalImageLabel.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceBelowOriginalImageLabel.MinSize = new System.Drawing.Size(1, 7);
            this.spaceBelowOriginalImageLabel.Name = "spaceBelowOriginalImageLabel";
            this.spaceBelowOriginalImageLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceBelowOriginalImageLabel.Size = new System.Drawing.Size(1, 7);
            this.spaceBelowOriginalImageLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceBelowOriginalImageLabel.TextSize = new System.Drawing.Size(0, 0);
            // 
            // topHeadingLabelLayoutItem
            // 
            this.topHeadingLabelLayoutItem.Control = this.topHeadingLabel;
            this.topHeadingLabelLayoutItem.Location = new System.Drawing.Point(11, 11);
            this.topHeadingLabelLayoutItem.Name = "topHeadingLabelLayoutItem";
            this.topHeadingLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.topHeadingLabelLayoutItem.Size = new System.Drawing.Size(500, 15);
            this.topHeadingLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.topHeadingLabelLayoutItem.TextVisible = false;
            // 
            // spaceUnderTopHeading
            // 
            this.spaceUnderTopHeading.AllowHotTrack = false;
            this.spaceUnderTopHeading.Location = new System.Drawing.Point(11, 26);
            this.spaceUnderTopHeading.MaxSize = new System.Drawing.Size(1, 7);
            this.spaceUnderTopHeading.MinSize = new System.Drawing.Size(1, 7);
            this.spaceUnderTopHeading.Name = "spaceUnderTopHeading";
            this.spaceUnderTopHeading.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.spaceUnderTopHeading.Size = new System.Drawing.Size(500, 7);
            this.spaceUnderTopHeading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceUnderTopHeading.TextSize = new System.Drawing.Size(0, 0);
            // 
            // helpLinkLayoutItem
            // 
            this.helpLinkLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.helpLinkLayoutItem.Control = this.helpLink;
            this.helpLinkLayoutItem.Location = new System.Drawing.Point(11, 200);
            this.helpLinkLayoutItem.Name = "helpLinkLayoutItem";
            this.helpLinkLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.helpLinkLayoutItem.Size = new System.Drawing.Size(109, 23);
            this.helpLinkLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpLinkLayoutItem.TextVisible = false;
            // 
            // chooseCropButtonLayoutItem
            // 
            this.chooseCropButtonLayoutItem.Control = this.chooseCropButton;
            this.chooseCropButtonLayoutItem.Location = new System.Drawing.Point(11, 113);
            this.chooseCropButtonLayoutItem.MaxSize = new System.Drawing.Size(500, 0);
            this.chooseCropButtonLayoutItem.MinSize = new System.Drawing.Size(500, 39);
            this.chooseCropButtonLayoutItem.Name = "chooseCropButtonLayoutItem";
            this.chooseCropButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.chooseCropButtonLayoutItem.Size = new System.Drawing.Size(500, 39);
            this.chooseCropButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.chooseCropButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.chooseCropButtonLayoutItem.TextVisible = false;
            // 
            // noCropButtonLayoutItem
            // 
            this.noCropButtonLayoutItem.Control = this.noCropButton;
            this.noCropButtonLayoutItem.Location = new System.Drawing.Point(11, 74);
            this.noCropButtonLayoutItem.MaxSize = new System.Drawing.Size(500, 39);
            this.noCropButtonLayoutItem.MinSize = new System.Drawing.Size(500, 39);
            this.noCropButtonLayoutItem.Name = "noCropButtonLayoutItem";
            this.noCropButtonLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.noCropButtonLayoutItem.Size = new System.Drawing.Size(500, 39);
            this.noCropButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.noCropButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.noCropButtonLayoutItem.TextVisible = false;
            // 
            // cropWarningLabelLayoutItem
            // 
            this.cropWarningLabelLayoutItem.Control = this.cropWarningLabel;
            this.cropWarningLabelLayoutItem.Location = new System.Drawing.Point(62, 152);
            this.cropWarningLabelLayoutItem.Name = "cropWarningLabelLayoutItem";
            this.cropWarningLabelLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cropWarningLabelLayoutItem.Size = new System.Drawing.Size(449, 30);
            this.cropWarningLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cropWarningLabelLayoutItem.TextVisible = false;
            // 
            // spaceLeftOfWarning
            // 
            this.spaceLeftOfWarning.AllowHotTrack = false;
            this.spaceLeftOfWarning.Location = new System.Drawing.Point(11, 152);
            this.spaceLeftOfWarning.MaxSize = new System.Drawing.Size(51, 0);
            this.spaceLeftOfWarning.MinSize = new System.Drawing.Size(51, 1);
            this.spaceLeftOfWarning.Name = "spaceLeftOfWarning";
            this.spaceLeftOfWarning.Size = new System.Drawing.Size(51, 30);
            this.spaceLeftOfWarning.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spaceLeftOfWarning.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ReplaceImageCropForm
            // 
            this.AcceptButton = this.chooseCropButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceImageCropForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.replacementImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementImageLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topInfoLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowTopInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceAboveFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceBelowOriginalImageLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topHeadingLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceUnderTopHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLinkLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseCropButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noCropButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropWarningLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeftOfWarning)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
