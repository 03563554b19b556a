namespace Valmeria.SharedAddIn
{
    partial class StatusControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusControl));
            this.statusActiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.statusInactiveLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // statusActiveButton
            // 
            this.statusActiveButton.Appearance.Options.UseTextOptions = true;
            this.statusActiveButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.statusActiveButton, "statusActiveButton");
            this.statusActiveButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.statusActiveButton.ImageOptions.SvgImage = global::Valmeria.SharedAddIn.Properties.Resources.save_refresh;
            this.statusActiveButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.statusActiveButton.Name = "statusActiveButton";
            this.statusActiveButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.statusActiveButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.statusActiveButton.Click += new System.EventHandler(this.statusButton_Click);
            // 
            // statusInactiveLabel
            // 
            resources.ApplyResources(this.statusInactiveLabel, "statusInactiveLabel");
            this.statusInactiveLabel.ImageOptions.SvgImage = global::Valmeria.SharedAddIn.Properties.Resources.status_ok;
            this.statusInactiveLabel.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.statusInactiveLabel.Name = "statusInactiveLabel";
            // 
            // StatusControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("StatusControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusInactiveLabel);
            this.Controls.Add(this.statusActiveButton);
            this.Name = "StatusControl";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton statusActiveButton;
        private DevExpress.XtraEditors.LabelControl statusInactiveLabel;
    }
}
