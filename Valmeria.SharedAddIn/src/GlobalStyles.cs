/*
 * Builds one shared SVG colour palette of named colours and applies it, together with one of five
 * runtime skins, to DevExpress look-and-feel objects. The static constructor fills the palette on
 * first use of the class, so the colour properties can be read at any time. Initialise must run
 * before the skin properties or ApplyCustomSkin are used, because it registers the skin assemblies
 * those properties search. ApplyCustomSkin picks a skin by number, attaches the palette to that
 * skin under one fixed name, and sets the look-and-feel to that skin and palette; the
 * ApplyCustomSkinN methods only forward a fixed number.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils.Svg;
using System.IO;
using System;

namespace Valmeria.SharedAddIn
{
	/// <summary>
	/// Helper methods to register and apply the custom skins and the custom colour palette.
	/// </summary>
	public static class GlobalStyles
	{
		/// <summary>
		/// Key under which the palette is attached to each skin and then selected by SetSkinStyle,
		/// so both uses must stay in step.
		/// </summary>
		private const string CustomPaletteName = "NPCustomPalette";
		private const string CustomSkinName = "NPCustomSkin";
        private const string CustomSkin2Name = "ZalroLio";
        private const string CustomSkin3Name = "NPRefreshButtonSkin";
        private const string CustomSkin4Name = "TabComboSkin";
        private const string CustomSkin5Name = "NPReplaceColourSkin";

		public static SvgPalette Palette { get; private set; }

		/// <summary>
		/// Each skin property searches the registered runtime skins on every read; First throws
		/// InvalidOperationException when no skin has the name, for example before Initialise has
		/// registered the skin assemblies.
		/// </summary>
		public static Skin CustomSkin => SkinManager.Default.GetRuntimeSkins().First(x=>x.SkinName == CustomSkinName).CommonSkin;
        public static Skin CustomSkin2 => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkin2Name).CommonSkin;
        public static Skin CustomSkin3 => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkin3Name).CommonSkin;
        public static Skin CustomSkin4 => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkin4Name).CommonSkin;
        public static Skin CustomSkin5 => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkin5Name).CommonSkin;

        /// <summary>
        /// Colour properties look the shared palette up by the names added in InitPalette, so a
        /// renamed entry there must be renamed here too.
        /// </summary>
        public static Color PaintColour => Palette["Paint"].Value;
		public static Color PaintHighColour => Palette["Paint High"].Value;
		public static Color PaintShadowColour => Palette["Paint Shadow"].Value;
		public static Color PaintDeepShadowColour => Palette["Paint Deep Shadow"].Value;
		public static Color BrushColour => Palette["Brush"].Value;
		public static Color BrushLightColour => Palette["Brush Light"].Value;
		public static Color BrushHighColour => Palette["Brush High"].Value;
		public static Color BrushMajorColour => Palette["Brush Major"].Value;
		public static Color BrushMinorColour => Palette["Brush Minor"].Value;
		public static Color AccentPaintColour => Palette["Accent Paint"].Value;
		public static Color AccentPaintDarkColour => Palette["Accent Paint Dark"].Value;
		public static Color AccentPaintLightColour => Palette["Accent Paint Light"].Value;
		public static Color AccentPaintLighterColour => Palette["Accent Paint Lighter"].Value;
		public static Color AccentBrushColour => Palette["Accent Brush"].Value;
		public static Color AccentBrushLightColour => Palette["Accent Brush Light"].Value;

		public static Color RedColour => Palette["Red"].Value;
		public static Color GreenColour => Palette["Green"].Value;
		public static Color BlueColour => Palette["Blue"].Value;
		public static Color YellowColour => Palette["Yellow"].Value;
		/// <summary>
		/// Unlike its neighbours this one is a fixed system colour and does not follow the palette.
		/// </summary>
		public static Color BlackColour => Color.Black;
		public static Color GreyColour => Palette["Gray"].Value;
		public static Color WhiteColour => Palette["White"].Value;
		public static Color TrialTextColour => Palette["Trial Text"].Value;
		public static Color HiddenShapesColour => Palette["Hidden Shapes"].Value;
		public static Color WarningTextColour => Palette["Warning Text"].Value;
		public static Color NotificationBackColour => Palette["Notification back colour"].Value;
		public static Color NotificationBorderColour => Palette["Notification border colour"].Value;

		
		public static Color HeadingColour => Palette["Heading"].Value;
        public static Color ContextIconColour => Palette["Context icons colour"].Value;
        public static Color ContextExcelColour => Palette["Context excel colour"].Value;
        public static Color YellowInfoCirclesColour => Palette["Yellow Info Circles"].Value;
        public static Color SuccessGreenColour => Palette["Success Green"].Value;


        /// <summary>
        /// Runs once, before the first access to any member, so Palette is filled before any colour
        /// property reads it.
        /// </summary>
        static GlobalStyles()
		{
			InitPalette();
		}

		/// <summary>
		/// Registers the custom skins and skin patches and applies the first custom skin to the default look and feel.
		/// </summary>
		public static void Initialise()
		{
			RegisterCustomSkin();
			// Patch files are looked for in the folder holding this assembly: CodeBase is a file
			// URI, and Uri.LocalPath turns it into a local path before the file name is cut off.
			var patchPath = Path.GetDirectoryName( new Uri( Assembly.GetExecutingAssembly().CodeBase ).LocalPath );
			SkinManager.Default.RegisterSkinPatch( Path.Combine( patchPath, "TreeviewPatch.skinpatch" ), false );
			SkinManager.Default.RegisterSkinPatch( Path.Combine( patchPath, "FormTitleBars.skinpatch" ), false );
			// The default look-and-feel gets skin 1, so controls still following the default pick
			// it up.
			ApplyCustomSkin1( UserLookAndFeel.Default );
		}


		/// <summary>
		/// Applies one of the custom skins together with the custom colour palette (not at design time).
		/// </summary>
		public static void ApplyCustomSkin( UserLookAndFeel lookAndFeel, int skinType = 1 )
		{
			// In the designer the method returns at once, so no skin lookup runs there.
			if( LicenseManager.UsageMode == LicenseUsageMode.Designtime )
			{
				return;
			}
            Skin skinName;
            // Any number other than 2 to 5, including 1, 0 or a negative value, falls back to the
            // first skin; for example skinType 7 selects CustomSkin.
            switch( skinType )
            {
                case 2:
                    skinName = CustomSkin2;
                    break;
                case 3:
                    skinName = CustomSkin3;
                    break;
                case 4:
                    skinName = CustomSkin4;
                    break;
                case 5:
                    skinName = CustomSkin5;
                    break;
                default:
                    skinName = CustomSkin;
                    break;
            }

            var customSvgPalettes = skinName.CustomSvgPalettes;
			// The palette is added to a skin only once; later calls for the same skin find it by
			// name and skip the add, so repeated calls add no duplicates.
			if( !customSvgPalettes.Any( pal => pal.Key.Name == CustomPaletteName ) )
			{
				// The key index is the current count, so with two palettes already present the new
				// key gets index 2. Every skin receives the same Palette instance, so all skins
				// share its colours.
				customSvgPalettes.Add( new SvgPaletteKey( customSvgPalettes.Count, CustomPaletteName ), Palette );
			}

			// A non-default look-and-feel stops following the default one so that its own skin
			// setting takes effect; the default object itself is left as it is.
			if( UserLookAndFeel.Default != lookAndFeel )
			{
				lookAndFeel.UseDefaultLookAndFeel = false;
			}
			// Uses the Name of the chosen skin's common skin together with the palette name
			// attached above.
			lookAndFeel.SetSkinStyle( skinName.Name, CustomPaletteName );
		}


        /// <summary>
        /// Each numbered wrapper passes its fixed number to ApplyCustomSkin, matching the cases of
        /// its switch.
        /// </summary>
        public static void ApplyCustomSkin1( UserLookAndFeel lookAndFeel )
        {
			ApplyCustomSkin( lookAndFeel, 1 );
        }

        public static void ApplyCustomSkin2( UserLookAndFeel lookAndFeel )
		{
			ApplyCustomSkin( lookAndFeel, 2);
        }


        public static void ApplyCustomSkin3( UserLookAndFeel lookAndFeel )
        {
            ApplyCustomSkin( lookAndFeel, 3 );
        }

        public static void ApplyCustomSkin4( UserLookAndFeel lookAndFeel )
        {
            ApplyCustomSkin( lookAndFeel, 4 );
        }

        public static void ApplyCustomSkin5( UserLookAndFeel lookAndFeel )
		{
			ApplyCustomSkin(lookAndFeel, 5);
		}

		private static void InitPalette()
		{
			// A new palette replaces any earlier one; the names added here are the keys the colour
			// properties read.
			Palette = new SvgPalette();
			Palette.Colors.Add(new SvgColor("Paint", Rgb( 0xf8f8f8 )));
			Palette.Colors.Add(new SvgColor("Paint High", Rgb( 0xffffff )));
			Palette.Colors.Add(new SvgColor("Paint Shadow", Rgb( 0xf0f0f0 )));
			Palette.Colors.Add(new SvgColor("Paint Deep Shadow", Rgb( 0xf0f3f0 )));
			Palette.Colors.Add(new SvgColor("Brush", Rgb( 0x333333 )));
			Palette.Colors.Add(new SvgColor("Brush Light", Rgb(0x777777)));
			Palette.Colors.Add(new SvgColor("Brush High", Rgb( 0x333333 )));
			Palette.Colors.Add(new SvgColor("Brush Major", Rgb( 0xababab )));
			Palette.Colors.Add(new SvgColor("Brush Minor", Rgb( 0xd2d2d2 )));
			Palette.Colors.Add(new SvgColor("Accent Paint", Rgb( 0xd7eeea )));
			Palette.Colors.Add(new SvgColor("Accent Paint Dark", Rgb( 0xb2e3da )));
			Palette.Colors.Add(new SvgColor("Accent Paint Light", Rgb( 0xecf5f3 )));
			Palette.Colors.Add(new SvgColor("Accent Paint Lighter", Rgb( 0xf6f6f6 )));
			Palette.Colors.Add(new SvgColor("Accent Brush", Rgb( 0xffffff )));
			Palette.Colors.Add(new SvgColor("Accent Brush Light", Rgb( 0xa8cfca )));
			
			Palette.Colors.Add(new SvgColor("Red", Rgb( 0xed3d3b )));
			Palette.Colors.Add(new SvgColor("Green", Rgb( 0x309048 )));
			Palette.Colors.Add(new SvgColor("Blue", Rgb( 0x0da386 )));
			Palette.Colors.Add(new SvgColor("Heading", Rgb( 0x616266 )));
			Palette.Colors.Add(new SvgColor("Yellow", Rgb( 0xfcf7b6 )));
			Palette.Colors.Add(new SvgColor("Gray", Rgb( 0xA9A8A8 )));
			Palette.Colors.Add(new SvgColor("White", Rgb(0xFFFFFF)));
			Palette.Colors.Add(new SvgColor("Trial Text", Rgb( 0x000000 )));
			Palette.Colors.Add(new SvgColor("Hidden Shapes", Rgb( 0xa7a8ad )));
			Palette.Colors.Add(new SvgColor("Warning Text", Rgb( 0xf06e3e )));
			Palette.Colors.Add(new SvgColor("Notification back colour", Rgb( 0xfff8da )));
			Palette.Colors.Add(new SvgColor("Notification border colour", Rgb( 0xd1c282 )));
			Palette.Colors.Add(new SvgColor("Context icons colour", Rgb(  0x3a3a38 )));
			Palette.Colors.Add(new SvgColor("Context excel colour", Rgb( 0x0f107c41 )));
            Palette.Colors.Add( new SvgColor( "Yellow Info Circles", Rgb( 0xffcd1e ) ) );
			Palette.Colors.Add( new SvgColor( "Success Green", Rgb( 0x4bb543 ) ) );
		}

		private static void RegisterCustomSkin()
		{
			// Registers the assembly holding each skin type with the skin manager, which makes the
			// skins in it appear among the runtime skins that the skin properties search.
			SkinManager.Default.RegisterAssembly( typeof(NPCustomSkin).Assembly );
			SkinManager.Default.RegisterAssembly( typeof(ZalroLio).Assembly );
			SkinManager.Default.RegisterAssembly( typeof(NPRefreshButtonSkin).Assembly );
			SkinManager.Default.RegisterAssembly( typeof(TabComboSkin).Assembly );
			SkinManager.Default.RegisterAssembly( typeof(NPReplaceColourSkin).Assembly );
        }

		private static Color Rgb(int rgb)
		{
			// Color.FromArgb(int) reads the top byte as alpha, so a plain 0xRRGGBB value would be
			// fully transparent; the outer call copies red, green and blue and sets alpha to 255.
			// For example 0x333333 gives alpha 255 with red, green and blue each 0x33, and any top
			// byte given in the argument is replaced.
			return Color.FromArgb( 255, Color.FromArgb( rgb ) );
		}
	}
}
