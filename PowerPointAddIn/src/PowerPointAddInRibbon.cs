/*
 * Builds the ribbon and context-menu XML that Office loads for the add-in, and answers the
 * ribbon's callbacks for labels, images, tips, visibility, enabled state and clicks. GetCustomUI
 * reads an embedded XML resource and clones the Home tab and the picture context menu into further
 * tabs and menus, adding a prefix to each child control id so that the ids stay unique. Every
 * callback that needs a control's identity first strips that prefix with GetBaseControlId, so one
 * logical control shares its resource strings, images and command handling across all of its
 * copies. Most answers come from the ThisAddIn instance and its services, such as update state,
 * registration state, settings and task-pane visibility. The IRibbonUI handle is stored when the
 * ribbon loads, and tab activation and invalidation depend on it.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Core;
using System.Globalization;
using PowerPointAddIn.Properties;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
    /// <summary>
    /// Exposed to COM because Office calls GetCustomUI and the named callbacks on this object
    /// through COM.
    /// </summary>
    [ComVisible(true)]
    public class PowerPointAddInRibbon : IRibbonExtensibility, IOfficeRibbon
    {
        /// <summary>
        /// Null until Office calls RibbonLoad; OnButtonClick, ActivateTabMso and Invalidate
        /// dereference it, so they must not run before the ribbon has loaded.
        /// </summary>
        private IRibbonUI ribbon;
        /// <summary>
        /// Source of all state the callbacks report (settings, services, task-pane visibility) and
        /// target of all commands they dispatch.
        /// </summary>
        private ThisAddIn addin;
        private Regex numberSuffixExp;

        /// <summary>
        /// Keeps the add-in reference that every callback reads state from and forwards commands
        /// to.
        /// </summary>
        public PowerPointAddInRibbon(ThisAddIn addin)
        {
            this.addin = addin;

            numberSuffixExp = new Regex("^(.*?)[0-9]+$");
        }

        /// <summary>
        /// Deep-copies element, gives the copy the built-in idMso newMsoId, prefixes every
        /// descendant id and inserts the copy directly after the original; element must carry an
        /// idMso attribute, or setting its value fails.
        /// </summary>
        private void DuplicateElement(XElement element, string newMsoId, string prefix)
        {
            // clone and rename the control
            XElement newElement = new XElement(element);
            newElement.Attribute("idMso").Value = newMsoId;

            // rename the child controls so that we don't get errors about
            // duplicate controls
            foreach (XElement child in newElement.Descendants())
            {
                // Only descendants are renamed; the copied root keeps an idMso, not an id, so it
                // needs no prefix.
                XAttribute id = child.Attribute("id");
                if (id != null)
                {
                    // For example, with prefix "Audio" an id "ContextMenuX" becomes
                    // "AudioContextMenuX", which GetBaseControlId maps back to "X".
                    id.Value = prefix + id.Value;
                }
            }

            // Each call inserts right after the original, so several copies of one element end up
            // in the reverse of the order they were made.
            element.AddAfterSelf(newElement);
        }

        #region IRibbonExtensibility Members

        /// <summary>
        /// The ribbonID argument is ignored; the same markup is returned for every request.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            // Lookup of the resource name is case-insensitive, as done in GetResourceText.
            XDocument xDoc = XDocument.Parse(GetResourceText("PowerPointAddIn.PowerPointAddInRibbon.xml"));
            // Elements must be looked up in this namespace; unqualified names would find nothing
            // in the customUI document.
            XNamespace ns = "http://schemas.microsoft.com/office/2009/07/customui";

            //containing element
            XElement custom = xDoc.Element(ns + "customUI");

            // get tabs
            XElement ribbon = custom.Element(ns + "ribbon");
            // Assumes the resource has ribbon/tabs and contextMenus sections; if one is missing,
            // the lookups return null and the following Elements calls throw.
            XElement tabs = ribbon.Element(ns + "tabs");
            // The copies get idMso values other than TabHome and ContextMenuPicture, so the checks
            // below never match them and nothing is duplicated twice.
            foreach (XElement tab in tabs.Elements(ns + "tab"))
            {
                XAttribute idMso = tab.Attribute("idMso");
                // The Slide Master Home tab gets the same controls as the normal Home tab, with
                // "Master" in front of each child id.
                if (idMso != null && idMso.Value == "TabHome")
                {
                    // duplicate the control for the master
                    DuplicateElement(tab, "TabSlideMasterHome", "Master");
                }
            }

            // get contextMenus
            XElement contextMenus = custom.Element(ns + "contextMenus");
            // The picture context menu is the template; nine other built-in context menus receive
            // identical content under their own prefixes.
            foreach (XElement contextMenu in contextMenus.Elements(ns + "contextMenu"))
            {
                XAttribute idMso = contextMenu.Attribute("idMso");
                if (idMso != null && idMso.Value == "ContextMenuPicture")
                {
                    // duplicate the control for various objects
                    DuplicateElement(contextMenu, "ContextMenuAudio", "Audio");
                    DuplicateElement(contextMenu, "ContextMenuGraphic", "Graphic");
                    DuplicateElement(contextMenu, "ContextMenuObjectsGroup", "Group");
                    DuplicateElement(contextMenu, "ContextMenuShape", "Shape");
                    DuplicateElement(contextMenu, "ContextMenuShapeFreeform", "ShapeFreeform");
                    DuplicateElement(contextMenu, "ContextMenuSmartArtBackground", "SmartArtBackground");
                    DuplicateElement(contextMenu, "ContextMenuSmartArtEditSmartArt", "SmartArtEditSmartArt");
                    DuplicateElement(contextMenu, "ContextMenuTextEdit", "TextEdit");
                    DuplicateElement(contextMenu, "ContextMenuVideo", "Video");
                }
            }

            // Disabling formatting returns the XML without added indentation or line breaks.
            return xDoc.ToString(SaveOptions.DisableFormatting);
        }


        /// <summary>
        /// Ribbon onLoad callback: stores the handle first so that code run by OnRibbonLoaded can
        /// already invalidate or activate tabs.
        /// </summary>
        public void RibbonLoad(IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;

            addin.OnRibbonLoaded();
        }

        /// <summary>
        /// Label text comes from the resource key "&lt;baseId&gt;_Label" in the current UI culture;
        /// a missing key yields null from ResourceManager.
        /// </summary>
        public string RibbonGetLabel(IRibbonControl control)
        {
            if (control != null)
            {
                // support suffixed controls (ie ShowHideButton1, ShowHideButton2)
                string baseId = GetBaseControlId(control.Id);
                // look up the localized string based on the control id
                return RibbonStrings.ResourceManager.GetString(baseId + "_Label", CultureInfo.CurrentUICulture);
            }

            // Shown only when Office passes no control.
            return "*ERROR*";
        }

        /// <summary>
        /// Removes at most one leading prefix, the first in list order that matches; an id that
        /// matches none is returned unchanged, for example "SlidewiseTabShowHideButton".
        /// </summary>
        public string GetBaseControlId(string id)
        {
            // remove the prefix that we've added for the duplicated elements
            string[] prefixes = new string[]
                {
                    "HomeTab",
                    "MasterHomeTab",
                    "ContextMenu",
                    "AudioContextMenu",
                    "GraphicContextMenu",
                    "GroupContextMenu",
                    "ShapeContextMenu",
                    "ShapeFreeformContextMenu",
                    "SmartArtBackgroundContextMenu",
                    "SmartArtEditSmartArtContextMenu",
                    "TextEditContextMenu",
                    "VideoContextMenu",
                    "SlideSorterContextMenu",
                    "ThumbnailContextMenu",
                    "Ribbon"
                };
            // Order is safe as written: "MasterHomeTabX" does not start with "HomeTab", and
            // "ShapeFreeformContextMenuX" does not start with "ShapeContextMenu", so longer
            // prefixes are not cut short. A null id would throw here.
            foreach (string prefix in prefixes)
            {
                if (id.StartsWith(prefix, StringComparison.InvariantCulture))
                {
                    return id.Substring(prefix.Length);
                }
            }
            return id;
        }

        /// <summary>
        /// Pixel edge lengths of the square bitmaps rendered from SVG icons.
        /// </summary>
        const int SmallRibbonIconSize = 64;
        const int LargeRibbonIconSize = 128;

        /// <summary>
        /// Renders the SVG at 64×64, or 128×128 when isLarge is true, using the palette in
        /// GlobalStyles.Palette; the callers here use the default small size.
        /// </summary>
        private Bitmap SvgToBitmap(DevExpress.Utils.Svg.SvgImage svgImage, bool isLarge = false)
        {
            if (svgImage is null)
            {
                throw new ArgumentNullException(nameof(svgImage));
            }

            var size = isLarge ? LargeRibbonIconSize : SmallRibbonIconSize;

            var bitmap = new Bitmap(new DevExpress.Utils.Svg.SvgBitmap(svgImage)
                .Render(new Size(size, size), GlobalStyles.Palette));

            return bitmap;
        }

        /// <summary>
        /// getImage callback: maps the base control id to a bitmap and returns null for ids it does
        /// not know.
        /// </summary>
        public Bitmap RibbonLoadImage(IRibbonControl control)
        {
            if (control != null)
            {
                // Matching on the base id gives every prefixed copy of a button the same image.
                switch (GetBaseControlId(control.Id))
                {
                    case "SlidewiseGroup":
                    case "SlidewiseTabSlidewiseGroup":
                    case "SlidewiseTabShowHideButton":
                    case "ShowHideMenuButton":
                    case "SlidewiseMenu":
                        return Properties.Resources.RibbonIcon;
                    case "ExportAllMediaButton":
                        return SvgToBitmap(SvgImages.Collection["RibbonPublicFolder"]);
                    case "OpenFileLocationButton":
                        return SvgToBitmap(SvgImages.Collection["RibbonOpenFolderHorizontal"]);
                    case "CopyPathButton":
                        return SvgToBitmap(SvgImages.Collection["RibbonRename"]);
                    case "ShowHideButton":
                        // The icon reflects update state only when Office re-queries the image,
                        // which happens after Invalidate.
                        return addin.AddInServices.UpdateCheckerService.IsUpdateAvailable
                            ? Properties.Resources.RibbonIconUpdate
                            : Properties.Resources.RibbonIcon;
                    case "AboutButton":
                    case "AboutMenu":
                        return Properties.Resources.AboutIcon;
                    case "ViewUpdatesButton":
                        return Properties.Resources.ViewUpdatesIcon;
                }
            }
            return null;
        }


        /// <summary>
        /// The visibility of this button and of ViewUpdates is complementary, so exactly one of the
        /// two is shown at any time.
        /// </summary>
        public bool GetCheckForUpdatesVisible(IRibbonControl control)
        {
            return !addin.AddInServices.UpdateCheckerService.IsUpdateAvailable;
        }

        public bool GetViewUpdatesVisible(IRibbonControl control)
        {
            return addin.AddInServices.UpdateCheckerService.IsUpdateAvailable;
        }

        public bool GetHaveActivePresentation(IRibbonControl c)
        {
            return addin.HaveActivePresentation;
        }

        /// <summary>
        /// Controls whether the add-in's group appears on the Home tab copies, driven by a user
        /// setting.
        /// </summary>
        public bool GetHomeTabGroupVisible(IRibbonControl control)
        {
            return addin.Settings.ShowGroupOnHomeTab;
        }

        /// <summary>
        /// Only BuyNowButton and EnterKeyButton depend on registration state; any other control
        /// using this callback stays visible.
        /// </summary>
        public bool GetRegistrationButtonsVisible(IRibbonControl control)
        {
            if (control != null)
            {
                var tarService = addin.AddInServices.TrialAndRegistration;

                switch (GetBaseControlId(control.Id))
                {
                    case "BuyNowButton":
                        return tarService.IsBuyNowAvailable;
                    case "EnterKeyButton":
                        return tarService.IsEnterKeyAvailable;
                }
            }

            return true;
        }

        /// <summary>
        /// The control argument is not used; every caller gets the update notice or the show/hide
        /// label.
        /// </summary>
        public string GetScreenTip(IRibbonControl control)
        {
            return addin.AddInServices.UpdateCheckerService.IsUpdateAvailable ? Properties.Resources.UpdateAvailableScreenTip : RibbonStrings.ShowHideMenuButton_Label;
        }


        /// <summary>
        /// Returns an empty string when no update is available or the id is not one of the two
        /// handled buttons.
        /// </summary>
        public string GetUpdateAvailableSuperTip(IRibbonControl control)
        {
            if (addin.AddInServices.UpdateCheckerService.IsUpdateAvailable && control != null)
            {
                switch (GetBaseControlId(control.Id))
                {
                    case "ViewUpdatesButton":
                        return Properties.Resources.UpdateAvailableSlidewiseTabSuperTip;
                    case "ShowHideButton":
                        return Properties.Resources.UpdateAvailableSuperTip;
                }
            }
            return string.Empty;
        }

        public string GetSuperTip(IRibbonControl control)
        {
            return GetSuperTip(control, false);
        }

        public string GetSlidewiseRequiredSuperTip(IRibbonControl control)
        {
            return GetSuperTip(control, true);
        }

        /// <summary>
        /// When needsTaskPane is set and the task pane is hidden, a fixed message replaces the
        /// control's own tip. Otherwise the tip is "&lt;baseId&gt;_Supertip", prefixed with
        /// "&lt;baseId&gt;_NotAvailableSupertip" and two carriage returns when the command is
        /// unavailable. control is not null-checked here.
        /// </summary>
        private string GetSuperTip(IRibbonControl control, bool needsTaskPane)
        {
            if (needsTaskPane && !addin.IsTaskPaneVisible)
            {
                return Properties.Resources.RibbonSupertipSlidewiseRequired;
            }

            var controlId = GetBaseControlId(control.Id);
            var isAvailable = addin.GetCustomUICommandAvailable(controlId);
            var supertip = RibbonStrings.ResourceManager.GetString(controlId + "_Supertip", CultureInfo.CurrentUICulture);

            if (addin.GetCustomUICommandAvailable(controlId))
            {
                return supertip;
            }
            else
            {
                return RibbonStrings.ResourceManager.GetString(controlId + "_NotAvailableSupertip", CultureInfo.CurrentUICulture)
                    + "\r\r" + supertip;
            }
        }

        public bool GetTestDialogsMenuVisible(IRibbonControl control)
        {
            return addin.Settings.EnableTestDialogs;
        }

        /// <summary>
        /// Dispatches on the base id, so the same button in any duplicated tab or menu triggers the
        /// same action; unknown ids do nothing.
        /// </summary>
        public void OnButtonClick(IRibbonControl control)
        {
            if (control != null)
            {
                switch (GetBaseControlId(control.Id))
                {
                    case "ShowHideMenuButton":
                    case "ShowHideButton":
                    case "SlidewiseTabShowHideButton":
                        // Toggles the task pane; the visibility check below therefore sees the
                        // state after the toggle.
                        addin.ShowOrHideTaskPane(ThinkingAnimation.Start);
                        // The custom tab is activated only when the pane has just been shown, not
                        // when it has been hidden.
                        if (addin.IsTaskPaneVisible)
                        {
                            // activate the Slidewise tab
                            ribbon.ActivateTab("TabSlidewise");
                        }
                        break;

                    case "EnterKeyButton":
                        addin.AddInServices.ShowRegistrationDialog(null);
                        break;

                    case "AboutButton":
                        addin.AddInServices.ShowAboutBox();
                        break;
                    case "BuyNowButton":
                        addin.AddInServices.WebLinkService.OpenWebLink(WebLink.Purchase);
                        break;
                    case "PreferencesButton":
                        addin.ShowPreferencesDialog();
                        break;
                    case "HelpCentreButton":
                        addin.AddInServices.WebLinkService.OpenWebLink(WebLink.HelpCenter);
                        break;
                    case "ContactSupportButton":
                        addin.AddInServices.WebLinkService.OpenWebLink(WebLink.ContactSupport);
                        break;
                    case "CheckForUpdatesButton":
                        addin.AddInServices.UpdateCheckerService.CheckForUpdates();
                        break;
                    case "ReleaseNotesButton":
                    case "ViewUpdatesButton":
                        addin.AddInServices.UpdateCheckerService.ViewUpdates();
                        break;
                    case "GuideButton":
                        addin.ShowGuide();
                        break;
                }
            }
        }

        /// <summary>
        /// Switches on the raw id, not the base id, so only controls whose id exactly equals one of
        /// these cases respond.
        /// </summary>
        public void OnTestDialogButtonClick(IRibbonControl control) 
        {
            if (control != null)
            {
                switch (control.Id)
                {
                    case "TestConfirmReopenButton":
                        // Each test form is disposed by its using block once the dialog closes.
                        using (var form = new ConfirmReopenForm())
                        {
                            addin.ShowDialog(form);
                        }
                        break;

                    case "TestEnterKeyButton":
                        // Test licensing
                        addin.AddInServices.ShowRegistrationDialog(null);
                        break;

                    case "TestReplaceFontsButton":
                        // Sample data for the font replacement dialog: two font names with a flag
                        // each, plus the theme font names.
                        var fonts = new ValueTuple<string, bool>[]
                        {
                            ("Arial", false),
                            ("Times New Roman", true),
                        };
                        var themeFontNames = new string[]
                        {
                            "Arial",
                            "Times New Roman",
                        };

                        using (var form = new ReplaceFontForm("Arial", fonts, themeFontNames))
                        {
                            addin.ShowDialog(form);
                        }
                        break;

                    case "TestPaywallButton":
                        // Test paywall form
                        using (var form = new PaywallForm(addin))
                        {
                            addin.ShowDialog(form);
                        }
                        break;
                }


            }
        }

        /// <summary>
        /// Passes the unprefixed id to the add-in, which decides what the command does.
        /// </summary>
        public void OnCustomUIAction(IRibbonControl control)
        {
            if (control != null)
            {
                addin.InvokeCustomUICommand(GetBaseControlId(control.Id));
            }
        }

        /// <summary>
        /// Disabled when Office passes no control.
        /// </summary>
        public bool GetCustomUICommandAvailable(IRibbonControl control)
        {
            return control != null && addin.GetCustomUICommandAvailable(GetBaseControlId(control.Id));
        }

        public bool GetSlidewiseRequiredCommandAvailable(IRibbonControl control)
        {
            // The task-pane check comes first, so the command is disabled whenever the pane is
            // hidden, whatever the control.
            return addin.IsTaskPaneVisible && control != null && addin.GetCustomUICommandAvailable(GetBaseControlId(control.Id));
        }

        public bool GetSlidewiseOpen(IRibbonControl control)
        {
            return addin.IsTaskPaneVisible;
        }

        /// <summary>
        /// Requires RibbonLoad to have stored the ribbon handle.
        /// </summary>
        public void ActivateTabMso(string id)
        {
            ribbon.ActivateTabMso(id);
        }

        /// <summary>
        /// Makes Office re-query every callback, for example to refresh update icons, tips and
        /// visibility.
        /// </summary>
        public void Invalidate()
        {
            ribbon.Invalidate();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Finds an embedded resource by case-insensitive name and returns its whole text, or null
        /// if no resource name matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            // Returns the first match; the using block disposes the reader and its
                            // stream.
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
