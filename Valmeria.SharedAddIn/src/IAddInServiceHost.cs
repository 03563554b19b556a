/*
 * Declares what shared add-in code needs from its host: product name, id, icon, logo and legal
 * texts, licensing and trial descriptors, the settings stores, the ribbon, the active document's
 * full name, file dialogs and the owner window handle, plus callbacks that hide the task pane,
 * re-analyse the active document and react to a registration change.
 */
using Microsoft.Office.Core;
using System.Drawing;
using Valmeria.SharedCore.Licensing;

namespace Valmeria.SharedAddIn
{
    public interface IAddInServiceHost
    {
        string AboutBodyTrialExpired { get; }

        string ActiveDocumentFullName { get; }

        string CopyrightNotice { get; }

        FileDialog GetFileDialog(MsoFileDialogType type);

        int GetOwnerWindowHwnd();

        void HideTaskPane();

        bool IsFreeModeSupported { get; }

        string LicenceAgreementRtf { get; }

        ProductDescriptor LicensingProductDescriptor { get; }

        IOfficeRibbon OfficeRibbon { get; }

        void OnRegistrationStatusChanged();

        IPersistSettings PersistSettings { get; }

        Icon ProductIcon { get; }

        string ProductId { get; }

        Bitmap ProductLogo { get; }

        string ProductName { get; }

        void ReanalyseActiveDocument();

        ISharedSettings SharedSettings { get; }

        TrialPeriodProduct TrialPeriodProduct { get; }

        UpdateCheckerProduct UpdateCheckerProduct { get; }

        string WebLinkLanguagePrefix { get; }
    }
}
