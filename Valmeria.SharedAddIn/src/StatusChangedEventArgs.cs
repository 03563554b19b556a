using System;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Event arguments defining the current status of the document
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// errorString is meant only for a status that could not be determined and stays null
        /// otherwise.
        /// </summary>
        public StatusChangedEventArgs(AddInStatus status, string errorString = null)
        {
            Status = status;
            ErrorString = errorString;
        }

        /// <summary>
        /// Indicates if the document is clean or dirty, or if there is an error determining the status
        /// </summary>
        public AddInStatus Status { get; }

        /// <summary>
        /// Message to display if the status could not be determined
        /// </summary>
        public string ErrorString { get; }
    }
}
