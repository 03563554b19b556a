/*
 * Shows the add-in's licence agreement RTF in a read-only rich text box with one close button,
 * which serves as both accept and cancel button and returns DialogResult.OK.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace Valmeria.SharedAddIn
{
	/// <summary>
	/// Form showing the licence agreement as read-only rich text.
	/// </summary>
	public class LicenceAgreementForm : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private System.Windows.Forms.RichTextBox licenceText;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem licenceTextLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem closeButtonLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		public LicenceAgreementForm( AddInServices addin )
		{
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Icon = addin.ProductIcon;
            InitializeComponent();
			// Selecting everything first makes SelectedRtf replace the whole content, so the RTF
			// is inserted as formatted text.
			licenceText.SelectAll();
			licenceText.SelectedRtf = addin.LicenceAgreementRtf;

			// clear the selection highlighted
			licenceText.Select( 0, 0 );
			// With the caret now at position 0, scrolling to it opens the text at its top.
			licenceText.ScrollToCaret();
			ActiveControl = closeButton;
		    DpiScalingUtils.ScaleLayoutForDpi( this, layoutControl1 );
			this.CenterToParent();
			// A read-only RichTextBox paints a grey control background, so the back colour is
			// taken from the palette instead.
			licenceText.BackColor = GlobalStyles.PaintHighColour;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LicenceAgreementForm ) );
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.licenceText = new System.Windows.Forms.RichTextBox();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.licenceTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.closeButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			( (System.ComponentModel.ISupportInitialize)( this.layoutControl1 ) ).BeginInit();
			this.layoutControl1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.Root ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.licenceTextLayoutItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.closeButtonLayoutItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem2 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			resources.ApplyResources( this.layoutControl1, "layoutControl1" );
			this.layoutControl1.Controls.Add( this.closeButton );
			this.layoutControl1.Controls.Add( this.licenceText );
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 672, 180, 650, 400 );
			this.layoutControl1.Root = this.Root;
			// 
			// closeButton
			// 
			resources.ApplyResources( this.closeButton, "closeButton" );
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.Name = "closeButton";
			this.closeButton.StyleController = this.layoutControl1;
			// 
			// licenceText
			// 
			resources.ApplyResources( this.licenceText, "licenceText" );
			this.licenceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.licenceText.Name = "licenceText";
			this.licenceText.ReadOnly = true;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.licenceTextLayoutItem,
			this.closeButtonLayoutItem,
			this.emptySpaceItem2} );
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size( 624, 441 );
			this.Root.TextVisible = false;
			// 
			// licenceTextLayoutItem
			// 
			this.licenceTextLayoutItem.Control = this.licenceText;
			this.licenceTextLayoutItem.Location = new System.Drawing.Point( 0, 0 );
			this.licenceTextLayoutItem.MinSize = new System.Drawing.Size( 480, 300 );
			this.licenceTextLayoutItem.Name = "licenceTextLayoutItem";
			this.licenceTextLayoutItem.Size = new System.Drawing.Size( 604, 395 );
			this.licenceTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.licenceTextLayoutItem.TextSize = new System.Drawing.Size( 0, 0 );
			this.licenceTextLayoutItem.TextVisible = false;
			// 
			// closeButtonLayoutItem
			// 
			this.closeButtonLayoutItem.Control = this.closeButton;
			this.closeButtonLayoutItem.Location = new System.Drawing.Point( 529, 395 );
			this.closeButtonLayoutItem.MaxSize = new System.Drawing.Size( 75, 26 );
			this.closeButtonLayoutItem.MinSize = new System.Drawing.Size( 75, 26 );
			this.closeButtonLayoutItem.Name = "closeButtonLayoutItem";
			this.closeButtonLayoutItem.Size = new System.Drawing.Size( 75, 26 );
			this.closeButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.closeButtonLayoutItem.TextSize = new System.Drawing.Size( 0, 0 );
			this.closeButtonLayoutItem.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point( 0, 395 );
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size( 529, 26 );
			this.emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// LicenceAgreementForm
			// 
			this.AcceptButton = this.closeButton;
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add( this.layoutControl1 );
			this.Name = "LicenceAgreementForm";
			( (System.ComponentModel.ISupportInitialize)( this.layoutControl1 ) ).EndInit();
			this.layoutControl1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.Root ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.licenceTextLayoutItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.closeButtonLayoutItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem2 ) ).EndInit();
			this.ResumeLayout( false );
		}
	}
}
