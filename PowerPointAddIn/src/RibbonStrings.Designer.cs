namespace PowerPointAddIn {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class RibbonStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal RibbonStrings() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PowerPointAddIn.RibbonStrings", typeof(RibbonStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string AboutButton_Label {
			get {
				return ResourceManager.GetString("AboutButton_Label", resourceCulture);
			}
		}
		
		internal static string AboutMenu_Label {
			get {
				return ResourceManager.GetString("AboutMenu_Label", resourceCulture);
			}
		}
		
		internal static string BuyNowButton_Label {
			get {
				return ResourceManager.GetString("BuyNowButton_Label", resourceCulture);
			}
		}
		
		internal static string CheckForUpdatesButton_Label {
			get {
				return ResourceManager.GetString("CheckForUpdatesButton_Label", resourceCulture);
			}
		}
		
		internal static string ContactSupportButton_Label {
			get {
				return ResourceManager.GetString("ContactSupportButton_Label", resourceCulture);
			}
		}
		
		internal static string CopyPathButton_Label {
			get {
				return ResourceManager.GetString("CopyPathButton_Label", resourceCulture);
			}
		}
		
		internal static string CopyPathButton_NotAvailableSupertip {
			get {
				return ResourceManager.GetString("CopyPathButton_NotAvailableSupertip", resourceCulture);
			}
		}
		
		internal static string CopyPathButton_Supertip {
			get {
				return ResourceManager.GetString("CopyPathButton_Supertip", resourceCulture);
			}
		}
		
		internal static string EnterKeyButton_Label {
			get {
				return ResourceManager.GetString("EnterKeyButton_Label", resourceCulture);
			}
		}
		
		internal static string ExportAllMediaButton_Label {
			get {
				return ResourceManager.GetString("ExportAllMediaButton_Label", resourceCulture);
			}
		}
		
		internal static string ExportAllMediaButton_NotAvailableSupertip {
			get {
				return ResourceManager.GetString("ExportAllMediaButton_NotAvailableSupertip", resourceCulture);
			}
		}
		
		internal static string ExportAllMediaButton_Supertip {
			get {
				return ResourceManager.GetString("ExportAllMediaButton_Supertip", resourceCulture);
			}
		}
		
		internal static string ExportImagesButton_Label {
			get {
				return ResourceManager.GetString("ExportImagesButton_Label", resourceCulture);
			}
		}
		
		internal static string ExportImagesButton_NotAvailableSupertip {
			get {
				return ResourceManager.GetString("ExportImagesButton_NotAvailableSupertip", resourceCulture);
			}
		}
		
		internal static string ExportImagesButton_Supertip {
			get {
				return ResourceManager.GetString("ExportImagesButton_Supertip", resourceCulture);
			}
		}

		internal static string ExportSlidesButton_Label {
			get {
				return ResourceManager.GetString("ExportSlidesButton_Label", resourceCulture);
			}
		}
		
		internal static string ExportSlidesButton_NotAvailableSupertip {
			get {
				return ResourceManager.GetString("ExportSlidesButton_NotAvailableSupertip", resourceCulture);
			}
		}
		
		internal static string ExportSlidesButton_Supertip {
			get {
				return ResourceManager.GetString("ExportSlidesButton_Supertip", resourceCulture);
			}
		}

		internal static string GuideButton_Label {
			get {
				return ResourceManager.GetString("GuideButton_Label", resourceCulture);
			}
		}
		
		internal static string HelpCentreButton_Label {
			get {
				return ResourceManager.GetString("HelpCentreButton_Label", resourceCulture);
			}
		}
		
		internal static string HelpMenu_Label {
			get {
				return ResourceManager.GetString("HelpMenu_Label", resourceCulture);
			}
		}
		
		internal static string Menu_Label {
			get {
				return ResourceManager.GetString("Menu_Label", resourceCulture);
			}
		}
		
		internal static string OpenFileLocationButton_Label {
			get {
				return ResourceManager.GetString("OpenFileLocationButton_Label", resourceCulture);
			}
		}
		
		internal static string OpenFileLocationButton_NotAvailableSupertip {
			get {
				return ResourceManager.GetString("OpenFileLocationButton_NotAvailableSupertip", resourceCulture);
			}
		}
		
		internal static string OpenFileLocationButton_Supertip {
			get {
				return ResourceManager.GetString("OpenFileLocationButton_Supertip", resourceCulture);
			}
		}
		
		internal static string PreferencesButton_Label {
			get {
				return ResourceManager.GetString("PreferencesButton_Label", resourceCulture);
			}
		}
		
		internal static string ReleaseNotesButton_Label {
			get {
				return ResourceManager.GetString("ReleaseNotesButton_Label", resourceCulture);
			}
		}
		
		internal static string ReplaceImageButton_Label {
			get {
				return ResourceManager.GetString("ReplaceImageButton_Label", resourceCulture);
			}
		}
		
		internal static string ShowHideButton_Label {
			get {
				return ResourceManager.GetString("ShowHideButton_Label", resourceCulture);
			}
		}
		
		internal static string ShowHideMenuButton_Label {
			get {
				return ResourceManager.GetString("ShowHideMenuButton_Label", resourceCulture);
			}
		}
		
		internal static string SlidewiseGroup_Label {
			get {
				return ResourceManager.GetString("SlidewiseGroup_Label", resourceCulture);
			}
		}

		internal static string SlidewiseTabPresentationGroup_Label {
			get {
				return ResourceManager.GetString("SlidewiseTabPresentationGroup_Label", resourceCulture);
			}
		}

		internal static string SlidewiseTabSelectionGroup_Label {
			get {
				return ResourceManager.GetString("SlidewiseTabSelectionGroup_Label", resourceCulture);
			}
		}
		
		internal static string SlidewiseTabSettingsGroup_Label {
			get {
				return ResourceManager.GetString("SlidewiseTabSettingsGroup_Label", resourceCulture);
			}
		}
		
		internal static string SlidewiseTabShowHideButton_Label {
			get {
				return ResourceManager.GetString("SlidewiseTabShowHideButton_Label", resourceCulture);
			}
		}
		
		internal static string SlidewiseTabShowHideButton_Supertip {
			get {
				return ResourceManager.GetString("SlidewiseTabShowHideButton_Supertip", resourceCulture);
			}
		}
		
		internal static string SplitButton_Label {
			get {
				return ResourceManager.GetString("SplitButton_Label", resourceCulture);
			}
		}
		
		internal static string TabSlidewise_Label {
			get {
				return ResourceManager.GetString("TabSlidewise_Label", resourceCulture);
			}
		}
		
		internal static string ViewUpdatesButton_Label {
			get {
				return ResourceManager.GetString("ViewUpdatesButton_Label", resourceCulture);
			}
		}
	}
}
