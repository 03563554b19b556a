using DevExpress.Utils;
using DevExpress.XtraEditors;
using Valmeria.SharedAddIn.Properties;
using System;
using System.Globalization;

namespace Valmeria.SharedAddIn
{
    public partial class StatusControl : BaseUserControl
    {
        public StatusControl()
        {
            InitializeComponent();

            var cleanToolTip = new SuperToolTip();
            cleanToolTip.Items.AddTitle(Resources.StatusCleanTitle);
            cleanToolTip.Items.Add(Resources.StatusCleanTip);
            // The clean tooltip is fixed here. The dirty tooltip needs the product name, so it
            // waits for AddInServices to be set.
            this.statusInactiveLabel.SuperTip = cleanToolTip;

            GlobalStyles.ApplyCustomSkin3(this.statusActiveButton.LookAndFeel);
            this.statusInactiveLabel.BackColor = GlobalStyles.AccentPaintLighterColour;
        }

        /// <summary>
        /// Set to add-in services of current add-in to allow button tooltip to include add-in product name
        /// </summary>
        public AddInServices AddInServices
        {
            get
            {
                return addInServices;
            }
            set
            {
                addInServices = value;
                // Assigning null keeps whatever dirty tooltip was already set.
                if (value == null)
                {
                    return;
                }
                // The tooltip is rebuilt on every non-null assignment, so a new AddInServices
                // updates the product name.
                var dirtyToolTip = new SuperToolTip();
                dirtyToolTip.Items.AddTitle(Resources.StatusDirtyTitle);
                dirtyToolTip.Items.Add(string.Format(CultureInfo.CurrentCulture,
                                                     Resources.StatusDirtyTip,
                                                     value.ProductName));
                this.statusActiveButton.SuperTip = dirtyToolTip;
            }
        }

        /// <summary>
        /// Select the appropriate button to reflect the status of the document
        /// </summary>
        /// <param name="status">Indicates whether document is clean or dirty</param>
        /// <param name="errorString">Used if the status is unavailable - set to display to the message</param>
        public void ShowStatus(AddInStatus status, string errorString = null)
        {
            // Any status other than Dirty or Clean hides both controls. The error string reaches
            // only StatusChanged listeners.
            statusActiveButton.Visible = AddInStatus.Dirty == status;
            statusInactiveLabel.Visible = AddInStatus.Clean == status;

            // The event is raised on every call, even when the status has not changed.
            StatusChanged?.Invoke(this, new StatusChangedEventArgs(status, errorString));
        }

        /// <summary>
        /// Raises the SaveAndRefreshClicked event
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        private void statusButton_Click(object sender, EventArgs e)
        {
            SaveAndRefreshClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Raised when the save and refresh button is clicked
        /// </summary>
        public event EventHandler SaveAndRefreshClicked;

        /// <summary>
        /// Raised when the status changes
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        private AddInServices addInServices;
    }
}
