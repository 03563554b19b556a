/*
 * Wires the add-in into PowerPoint. Startup creates the registry-backed settings, the shared
 * services and a TaskPaneManager keyed by presentation, then subscribes to application events and
 * forwards each to the pane concerned or to the active one. The host creates the ribbon through
 * CreateRibbonExtensibilityObject; it is kept so events can invalidate it. OnRibbonLoaded then
 * starts update checks and fetches an ad. Ribbon button calls arrive at
 * GetCustomUICommandAvailable and InvokeCustomUICommand: a few names are handled here, the rest go
 * to the active pane.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using PowerPointAddIn.Properties;
using Valmeria.SharedAddIn;
using Valmeria.SharedCore.Licensing;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using FileDialog = Microsoft.Office.Core.FileDialog;

namespace PowerPointAddIn
{
  /// <summary>
  /// The add-in class that the host creates and starts: it builds the shared services, the ribbon
  /// and one task pane a document window, and hands the host's events to that pane.
  /// </summary>
  public class ThisAddIn : IAddInServiceHost
  {
    /// <summary>
    /// Registry key for all persisted settings; if the two values named below exist under it, they
    /// replace the default update-check and ad URIs.
    /// </summary>
    const string RegistryKeyName = @"Software\Valmeria\Slidewise";
    const string UpdateCheckerUriValueName = "UpdateCheckerUri";
    const string AdsUriValueName = "AdsUri";

    PowerPointAddInRibbon ribbon;
    RegistryPersistSettings persistSettings;
    TaskPaneManager<Presentation, SlidewiseTaskPane> taskPaneManager;
    /// <summary>
    /// Set by SaveState and consumed by the next pane created, then cleared, so saved state is
    /// handed to at most one pane.
    /// </summary>
    SlidewiseState savedState;
    /// <summary>
    /// Set by IgnoreNextOpenEvent; the next open or new-presentation event only clears it instead
    /// of showing the pane.
    /// </summary>
    bool ignoreNextOpenEvent;

    public ThisAddIn(Application application, CustomTaskPaneCollection customTaskPanes)
    {
      Application = application;
      CustomTaskPanes = customTaskPanes;
    }

    public Application Application { get; }

    public CustomTaskPaneCollection CustomTaskPanes { get; }

    public AddInServices AddInServices { get; private set; }

    internal SlidewiseSettings Settings { get; private set; }

    public Ad Ad { get; private set; }

    public string ProductName => "Slidewise";

    public string VersionNumber => typeof(ThisAddIn).Assembly.GetName().Version.ToString();

    /// <summary>
    /// True when PowerPoint has at least one document window; callers check it before touching
    /// ActivePresentation or ActiveWindow.
    /// </summary>
    public bool HaveActivePresentation => Application.Windows.Count > 0;

    public bool IsTaskPaneVisible => taskPaneManager.IsActiveTaskPaneVisible;

    /// <summary>
    /// Event handlers are attached last, after the settings, services and task pane manager they
    /// use have been created.
    /// </summary>
    public void ThisAddIn_Startup(object sender, EventArgs e)
    {
      persistSettings = new RegistryPersistSettings(RegistryKeyName);
      Settings = new SlidewiseSettings(persistSettings);
      AddInServices = new AddInServices(this, VersionNumber);
      GlobalStyles.Initialise();
      // The lambdas give the manager the active presentation (null without a window), the active
      // window and its handle, a test whether a handle still belongs to an open document window,
      // the pane factory, a ribbon refresh, and a callback showing BlockedWindowMessage.
      taskPaneManager = new TaskPaneManager<Presentation, SlidewiseTaskPane>(CustomTaskPanes, ProductName,
        () => HaveActivePresentation ? Application.ActivePresentation : null,
        () => Application.ActiveWindow,
        () => Application.ActiveWindow.HWND,
        hwnd => Application.Windows.Cast<DocumentWindow>().Any(w => w.HWND == hwnd),
        pres => new SlidewiseTaskPane(this, pres),
        () => ribbon?.Invalidate(),
        () => AddInServices.OwnerWindow.ShowInfo(Resources.BlockedWindowMessage));

      Application.PresentationOpen += OnPresentationOpen;
      // New presentations use the same handler as opened ones, so both follow
      // ShowOnPresentationOpen and the ignore flag.
      Application.AfterNewPresentation += OnPresentationOpen;
      Application.PresentationClose += pres => taskPaneManager.OnDocumentClose(pres);
      // Saves go to the pane of the saved presentation, which need not be the active one.
      Application.PresentationSave += pres => WithPane(pres, pane => pane.OnPresentationSave());
      Application.WindowActivate += (pres, wnd) => ribbon?.Invalidate();
      // The buttons that work on the selection (replace or export pictures) are asked again.
      Application.WindowSelectionChange += sel => { WithActivePane(pane => pane.OnSelectionChange(sel)); ribbon?.Invalidate(); };
      Application.AfterShapeSizeChange += shp => WithActivePane(pane => pane.OnShapeSizeChange(shp));
    }

    public void ThisAddIn_Shutdown(object sender, EventArgs e)
    {
      // Null-conditional because Startup may not have set the field.
      persistSettings?.Dispose();
    }

    public IRibbonExtensibility CreateRibbonExtensibilityObject()
    {
      // Kept in the field so handlers can invalidate it; they use ribbon?. for events that come
      // before the host has called this.
      return ribbon = new PowerPointAddInRibbon(this);
    }

    public void OnRibbonLoaded()
    {
      // The update prompt is checked before the checker service is initialised; FetchAd then runs
      // without being awaited.
      AddInServices.UpdateCheckerService.CheckForUpdatesAndPromptIfNotYetNotified();
      AddInServices.UpdateCheckerService.Initialise();
      FetchAd();
    }

    /// <summary>
    /// async void cannot be awaited or observed by callers, so every exception is caught inside and
    /// leaves Ad unset.
    /// </summary>
    async void FetchAd()
    {
      try
      {
        var json = await new AdFetcher(new Uri(PersistSettings.ReadString(AdsUriValueName) ?? AdFetcher.DefaultUri)).FetchAdsJsonAsync();
        // Ads are filtered for the current UI culture and the current UTC time, and the first one
        // is kept, or the default when none apply.
        Ad = AdCollection.FromJson(json, CultureInfo.CurrentUICulture, DateTime.UtcNow).Ads.FirstOrDefault();
      }
      catch (Exception)
      {
        // No ad is shown when the fetch fails.
      }
    }

    void OnPresentationOpen(Presentation pres)
    {
      if (ignoreNextOpenEvent)
      {
        ignoreNextOpenEvent = false;
      }
      else if (Settings.ShowOnPresentationOpen)
      {
        // The pane opens with the thinking animation started, and only when the user setting asks
        // for it.
        ShowTaskPane(ThinkingAnimation.Start);
      }
    }

    void WithPane(Presentation pres, Action<SlidewiseTaskPane> action)
    {
      if (taskPaneManager.TryGetTaskPane(pres, out var pane, false))
      {
        action(pane);
      }
    }

    void WithActivePane(Action<SlidewiseTaskPane> action)
    {
      // The action runs only when a document window exists and the manager returns a pane for the
      // active presentation.
      if (HaveActivePresentation && taskPaneManager.TryGetTaskPane(Application.ActivePresentation, out var pane))
      {
        action(pane);
      }
    }

    public void IgnoreNextOpenEvent()
    {
      ignoreNextOpenEvent = true;
    }

    public void ShowOrHideTaskPane(ThinkingAnimation animation)
    {
      taskPaneManager.ShowOrHideTaskPane(pane => OnTaskPaneCreate(pane, animation), pane => pane.OnTaskPaneShow());
    }

    public void ShowTaskPane(ThinkingAnimation animation)
    {
      taskPaneManager.ShowTaskPane(pane => OnTaskPaneCreate(pane, animation), pane => pane.OnTaskPaneShow());
    }

    public void ShowTaskPane(PaneInitialMode mode)
    {
      // Files, the only mode, is asked by Replace fonts: the reopened deck's index shows the fonts.
      taskPaneManager.ShowTaskPane(pane => { OnTaskPaneCreate(pane, ThinkingAnimation.Off); pane.ResetMainTreeAfterReplaceFonts(); }, pane => pane.OnTaskPaneShow());
    }

    void OnTaskPaneCreate(SlidewiseTaskPane pane, ThinkingAnimation animation)
    {
      pane.OnTaskPaneCreate(animation, savedState);
      savedState = null;
    }

    internal void SaveState(SlidewiseState state)
    {
      savedState = state;
    }

    /// <summary>
    /// Three button names are decided here from the window state alone; every other name needs an
    /// existing pane of the active presentation, which answers for itself.
    /// </summary>
    public bool GetCustomUICommandAvailable(string commandName)
    {
      switch (commandName)
      {
        case "ExportSlidesButton":
          return HaveActivePresentation && Application.ActiveWindow.Selection.SlideRange.Count > 0;
        case "SlidewiseTabShowHideButton":
          return HaveActivePresentation;
        case "CopyPathButton":
        case "OpenFileLocationButton":
          // Path is empty for a presentation never saved, which disables copying the path and
          // opening its folder.
          return HaveActivePresentation && Application.ActivePresentation.Path.Length > 0;
      }
      SlidewiseTaskPane pane = null;
      return HaveActivePresentation && taskPaneManager.TryGetTaskPane(Application.ActivePresentation, out pane)
        && pane.GetCustomUICommandAvailable(commandName);
    }

    public void InvokeCustomUICommand(string commandName)
    {
      switch (commandName)
      {
        case "ExportSlidesButton":
          // Slide export runs with the owner window's native handle and the active document
          // window.
          AddInServices.OwnerWindow.WithNativeWindow(wnd => ExportSlidesCommand.Execute(wnd, Application.ActiveWindow, this));
          return;
        case "CopyPathButton":
          Clipboard.SetText(LocalPathOfActivePresentation);
          return;
        case "OpenFileLocationButton":
          Shell.OpenFolderAndSelectItem(LocalPathOfActivePresentation);
          return;
      }
      // Names not handled above go to the active pane; without one, nothing happens.
      WithActivePane(pane => pane.InvokeCustomUICommand(commandName));
    }

    /// <summary>
    /// The full name goes through CloudFileMapper, so the clipboard and folder commands get a local
    /// path.
    /// </summary>
    string LocalPathOfActivePresentation => AddInServices.CloudFileMapper.GetLocalPath(Application.ActivePresentation.FullName);

    public void ShowPreferencesDialog()
    {
      using (var form = new PreferencesForm(Settings))
      {
        // Only an accepted dialog refreshes the ribbon and tells every pane the hex colour setting
        // may have changed.
        if (DialogResult.OK == ShowDialog(form))
        {
          ribbon.Invalidate();
          foreach (var pane in taskPaneManager.TaskPaneControls)
          {
            pane.OnShowHexColoursSettingChanged();
          }
        }
      }
    }

    public void ShowGuide()
    {
      AddInServices.WebLinkService.OpenWebLink(WebLink.UserGuide);
    }

    public DialogResult ShowDialog(Form form, IWin32Window owner = null)
    {
      return AddInServices.OwnerWindow.ShowDialog(form, owner);
    }

    #region IAddInServiceHost

    public string AboutBodyTrialExpired => Resources.AboutBodyTrialExpired;

    /// <summary>
    /// Null when no document window is open.
    /// </summary>
    public string ActiveDocumentFullName => HaveActivePresentation ? Application.ActivePresentation.FullName : null;

    public string CopyrightNotice => "Valmeria";

    public FileDialog GetFileDialog(MsoFileDialogType type) => Application.get_FileDialog(type);

    public int GetOwnerWindowHwnd() => Application.HWND;

    public void HideTaskPane() => taskPaneManager.HideTaskPane();

    public bool IsFreeModeSupported => true;

    public string LicenceAgreementRtf => Resources.LicenceAgreement;

    public ProductDescriptor LicensingProductDescriptor { get; } = new ProductDescriptor();

    public IOfficeRibbon OfficeRibbon => ribbon;

    public void OnRegistrationStatusChanged()
    {
      // A change of registration status refreshes the ribbon and every open pane, as the
      // preferences dialog does.
      ribbon.Invalidate();
      foreach (var pane in taskPaneManager.TaskPaneControls)
      {
        pane.OnRegistrationStatusChanged();
      }
    }

    public IPersistSettings PersistSettings => persistSettings;

    public Icon ProductIcon => Resources.SlidewiseIcon;

    public string ProductId => "slidewise";

    public Bitmap ProductLogo => Resources.SlidewiseLogo;

    public void ReanalyseActiveDocument() => WithActivePane(pane => pane.Reload());

    public ISharedSettings SharedSettings => Settings;

    public TrialPeriodProduct TrialPeriodProduct { get; } = new TrialPeriodProduct("SlidewiseActivation", "Slidewise.dat");

    /// <summary>
    /// A new product object on each read; the registry value, when present, replaces the default
    /// check URI.
    /// </summary>
    public UpdateCheckerProduct UpdateCheckerProduct => new UpdateCheckerProduct(
      new Uri(PersistSettings.ReadString(UpdateCheckerUriValueName) ?? "https://vendor.example/slidewise-version"),
      "SlidewiseUpdateChecker", VersionNumber, "https://vendor.example/slidewise-powerpoint-add-in");

    public string WebLinkLanguagePrefix => "";

    #endregion
  }
}
