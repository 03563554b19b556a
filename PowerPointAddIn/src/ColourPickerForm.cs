/*
 * Wraps the DevExpress colour picker form so a caller can pick a colour while one colour is
 * refused. The constructor finds the picker's OK button, its tab control and each tab's
 * hexadecimal text box by walking the form's child controls by index and name. When
 * DisallowedColor is set, ShowDialog wires tab changes and text changes to recalculateOKDisabled,
 * which disables OK whenever the active tab's hex text spells the disallowed colour.
 */
namespace PowerPointAddIn
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ColorPick.Picker;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    class ColourPickerForm : IDisposable
    {
        readonly RepositoryItemColorPickEdit repositoryItemColorPickEdit;
        readonly FrmColorPicker colorPicker;
        readonly SimpleButton okButton;
        readonly XtraTabControl tabControl;
        readonly List<Mode> modes;

        public ColourPickerForm()
        {
            this.repositoryItemColorPickEdit = new RepositoryItemColorPickEdit();
            this.repositoryItemColorPickEdit.ColorDialogOptions.AllowTransparency = false;

            this.colorPicker = new FrmColorPicker(this.repositoryItemColorPickEdit);
            
            // The picker form is expected to hold the tab control at index 0 and a panel with the
            // OK button at index 1.
            if (this.colorPicker.Controls.Count > 1 && this.colorPicker.Controls[1] is XtraPanel panel)
            {
                this.okButton = panel.Controls.OfType<SimpleButton>().FirstOrDefault(button => button.Name == "btnOK");
            }

            this.Assert(this.okButton != null);
            // Each failed check returns early, leaving the fields assigned after it unset.
            if(this.okButton == null) return;

            this.tabControl = this.colorPicker.Controls[0] as XtraTabControl;
            this.Assert(this.tabControl != null);
            if (this.tabControl == null) return;

            var tabsCountCorrect = this.tabControl.TabPages.Count >= 2; 
            this.Assert(tabsCountCorrect);
            if (!tabsCountCorrect) return;

            var requiredTabsExist = this.tabControl.TabPages.Any(tabPage => tabPage.Name == "tabRGB") &&
                                    this.tabControl.TabPages.Any(tabPage => tabPage.Name == "tabHSB");
            this.Assert(requiredTabsExist);
            if (!requiredTabsExist) return;

            this.modes = new List<Mode>();
            foreach (XtraTabPage tabPage in this.tabControl.TabPages)
            {
                // Each tab page must nest a panel two levels down that holds its hex text box; a
                // page with any other layout stops the scan, so modes may cover only the tabs
                // before it.
                var pageAsExpected = tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0;
                this.Assert(pageAsExpected);
                if (!pageAsExpected) return;

                if (tabPage.Controls[0].Controls[0] is Panel hexPanel)
                {
                    var textEdit = hexPanel.Controls.OfType<TextEdit>().FirstOrDefault(te => te.Name == "txtHexadecimal");
                    this.modes.Add(new Mode(tabPage, textEdit));
                }
                else
                {
                    return;
                }
            }
        }

        public Color? DisallowedColor { get; set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            if (this.DisallowedColor.HasValue)
            {
                // Sets the OK state for the tab already shown, since no change event fires for it.
                this.tabPageChanged(this.tabControl.SelectedTabPage);
                this.tabControl.SelectedPageChanged += (sender, e) => this.tabPageChanged(e.Page);

                foreach(var mode in this.modes)
                {
                    // Each tab's hex box recomputes the OK state as the user types.
                    mode.HexValueTextEdit.TextChanged += (sender, e) => this.recalculateOKDisabled(mode.HexValueTextEdit);
                }
            }

            return this.colorPicker.ShowDialog(owner);
        }

        public FormStartPosition StartPosition
        {
            get => this.colorPicker.StartPosition;
            set => this.colorPicker.StartPosition = value;
        }

        public ColourModel ColourModel
        {
            // Any tab other than tabRGB reads as HSB.
            get => this.tabControl.SelectedTabPage.Name == "tabRGB" ? ColourModel.RGB : ColourModel.HSB;
            set => this.tabControl.SelectedTabPage = this.tabControl.TabPages.First(tabPage => tabPage.Name == (value == ColourModel.RGB ? "tabRGB" : "tabHSB"));
        }

        public Color SelectedColor
        {
            get => this.colorPicker.SelectedColor;
            set => this.colorPicker.SelectedColor = value;
        }

        struct Mode
        {
            public XtraTabPage TabPage;
            public TextEdit HexValueTextEdit;

            public Mode(XtraTabPage tabPage, TextEdit hexValueTextEdit)
            {
                this.TabPage = tabPage;
                this.HexValueTextEdit = hexValueTextEdit;
            }
        }

        void Assert(bool condition)
        {
        }

        public void Dispose()
        {
            // okButton and tabControl may be unset after an early return from the constructor.
            this.okButton?.Dispose();
            this.tabControl?.Dispose();
            this.colorPicker?.Dispose();
            this.repositoryItemColorPickEdit?.Dispose();
        }

        void tabPageChanged(DevExpress.XtraTab.XtraTabPage page)
        {
            // First needs a Mode for this page, and modes holds one entry per tab page that the
            // constructor scan accepted.
            Mode activeMode = this.modes.First(mode => mode.TabPage == page);
            this.recalculateOKDisabled(activeMode.HexValueTextEdit);
        }

        /// <summary>
        /// Masks off alpha and formats six upper-case hex digits, so red 255,0,0 gives 0xFFFF0000
        /// &amp; 0xFFFFFF = FF0000 and 0,0,10 gives 00000A. OK is disabled only on an exact string
        /// match.
        /// </summary>
        void recalculateOKDisabled(TextEdit hexValueTextEdit) => this.okButton.Enabled = hexValueTextEdit.Text != (this.DisallowedColor.Value.ToArgb() & 0xFFFFFF).ToString("X6");
    }
}
