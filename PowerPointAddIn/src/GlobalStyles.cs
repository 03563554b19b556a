/*
 * Builds one shared SVG colour palette and attaches it to DevExpress skins, so the add-in's look
 * uses those colours. The static constructor fills Palette before any member runs. Initialise
 * registers the two custom skin assemblies and makes the built-in Office 2019 Colorful skin, with
 * this palette, the app-wide default. ApplyCustomSkin gives a single look-and-feel object one of
 * the two custom skins. The colour properties read entries back from Palette by name, so drawing
 * code and skins share the same values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils.Svg;

namespace PowerPointAddIn
{
    static class GlobalStyles
    {
        /// <summary>
        /// The palette name is added to each skin and then passed to SetSkinStyle; the two skin
        /// names must match the SkinName of the registered skins, or the lookups below throw.
        /// </summary>
        const string CustomPaletteName = "NPCustomPalette";
        const string CustomSkinName = "NPCustomSkin";
        const string CustomSkin2Name = "ZalroLio";

        static GlobalStyles()
        {
            InitPalette();
        }

        public static SvgPalette Palette { get; private set; }
        /// <summary>
        /// Each access searches the runtime skins afresh; First throws InvalidOperationException if
        /// the skin's assembly has not been registered yet, so Initialise or NPCustomSkinManager
        /// must run beforehand.
        /// </summary>
        public static Skin CustomSkin => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkinName).CommonSkin;
        public static Skin CustomSkin2 => SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == CustomSkin2Name).CommonSkin;



        /// <summary>
        /// Each getter looks up the palette entry by the exact name it was added under in
        /// InitPalette, so renaming an entry there needs the same change here.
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
        public static Color BlackColour => Palette["Black"].Value;
        /// <summary>
        /// Reads the entry spelled "Gray", not "Grey".
        /// </summary>
        public static Color GreyColour => Palette["Gray"].Value;
        public static Color WhiteColour => Palette["White"].Value;

        public static Color TrialTextColour => Palette["Trial Text"].Value;
        public static Color HiddenShapesColour => Palette["Hidden Shapes"].Value;
        public static Color WarningTextColour => Palette["Warning Text"].Value;
        public static Color NodeLabelTextColour => Palette["Node Label Text"].Value;
        public static Color NotificationBackColour => Palette["Notification back colour"].Value;
        public static Color NotificationBorderColour => Palette["Notification border colour"].Value;
        public static Color HeadingColour => Palette["Heading"].Value;



        /// <summary>
        /// The skin assemblies are registered first so the custom skins exist for later
        /// ApplyCustomSkin calls; the built-in skin then becomes the default for every control that
        /// follows the default look and feel.
        /// </summary>
        public static void Initialise()
        {
            RegisterCustomSkin();

            var skin = SkinManager.Default.GetRuntimeSkins().First(x => x.SkinName == "Office 2019 Colorful").CommonSkin;

            // The key's index is the current palette count, so each call adds another entry named
            // CustomPaletteName rather than replacing one.
            skin.CustomSvgPalettes.Add(new SvgPaletteKey(skin.CustomSvgPalettes.Count, CustomPaletteName), Palette);
            UserLookAndFeel.Default.SetSkinStyle(skin.Name, CustomPaletteName);
        }

        public static void ApplyCustomSkin(UserLookAndFeel lookAndFeel, bool skin2 = false)
        {
            // Only runs at runtime; in the designer the look and feel is left untouched.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                var skin = skin2 ? CustomSkin2 : CustomSkin;
                skin.CustomSvgPalettes.Add(new SvgPaletteKey(skin.CustomSvgPalettes.Count, CustomPaletteName), Palette);
                // Without this, the control would keep following UserLookAndFeel.Default and
                // ignore the skin set next.
                lookAndFeel.UseDefaultLookAndFeel = false;
                lookAndFeel.SetSkinStyle(skin.Name, CustomPaletteName);
            }
        }

        public static void ApplyCustomSkin2(UserLookAndFeel lookAndFeel)
        {
            ApplyCustomSkin(lookAndFeel, true);
        }

        /// <summary>
        /// Fills Palette with the named colours; Blue and Heading share one value but stay separate
        /// entries, so either can change alone.
        /// </summary>
        private static void InitPalette()
        {
            Palette = new SvgPalette();

            Palette.Colors.Add(new SvgColor("Paint", Rgb(0xF8F8F8)));
            Palette.Colors.Add(new SvgColor("Paint High", Rgb(0xFFFFFF)));
            Palette.Colors.Add(new SvgColor("Paint Shadow", Rgb(0xF0F0F0)));
            Palette.Colors.Add(new SvgColor("Paint Deep Shadow", Rgb(0xF0F3F0)));

            Palette.Colors.Add(new SvgColor("Brush", Rgb(0x333333)));
            Palette.Colors.Add(new SvgColor("Brush Light", Rgb(0x777777)));
            Palette.Colors.Add(new SvgColor("Brush High", Rgb(0x333333)));
            Palette.Colors.Add(new SvgColor("Brush Major", Rgb(0xABABAB)));
            Palette.Colors.Add(new SvgColor("Brush Minor", Rgb(0xD2D2D2)));

            Palette.Colors.Add(new SvgColor("Accent Paint", Rgb(0xB2E3DA)));
            Palette.Colors.Add(new SvgColor("Accent Paint Dark", Rgb(0x82D1C2)));
            Palette.Colors.Add(new SvgColor("Accent Paint Light", Rgb(0xD7EEEA)));
            Palette.Colors.Add(new SvgColor("Accent Paint Lighter", Rgb(0xECF5F3)));

            Palette.Colors.Add(new SvgColor("Accent Brush", Rgb(0xFFFFFF)));
            Palette.Colors.Add(new SvgColor("Accent Brush Light", Rgb(0xA8CFCA)));


            Palette.Colors.Add(new SvgColor("Red", Rgb(0xED3D3B)));
            Palette.Colors.Add(new SvgColor("Green", Rgb(0x309048)));
            Palette.Colors.Add(new SvgColor("Blue", Rgb(0x0DA386)));
            Palette.Colors.Add(new SvgColor("Heading", Rgb(0x0DA386)));
            Palette.Colors.Add(new SvgColor("Yellow", Rgb(0xFB983B)));
            Palette.Colors.Add(new SvgColor("Black", Rgb(0x575755)));
            Palette.Colors.Add(new SvgColor("Gray", Rgb(0xA9A8A8)));
            Palette.Colors.Add(new SvgColor("White", Rgb(0xFFFFFF)));
            Palette.Colors.Add(new SvgColor("Trial Text", Rgb(0x000000)));
            Palette.Colors.Add(new SvgColor("Hidden Shapes", Rgb(0xA7A8AD)));
            Palette.Colors.Add(new SvgColor("Warning Text", Rgb(0xF06E3E)));
            Palette.Colors.Add(new SvgColor("Node Label Text", Rgb(0x616266)));
            Palette.Colors.Add(new SvgColor("Notification back colour", Rgb(0xFCF7B6)));
            Palette.Colors.Add(new SvgColor("Notification border colour", Rgb(0xD1C282)));
        }

        /// <summary>
        /// These are the same two registrations as in NPCustomSkinManager's constructor, so either
        /// path makes the custom skins available.
        /// </summary>
        private static void RegisterCustomSkin()
        {
            Assembly assembly = typeof(NPCustomSkin).Assembly;
            SkinManager.Default.RegisterAssembly(assembly);

            assembly = typeof(ZalroLio).Assembly;
            SkinManager.Default.RegisterAssembly(assembly);
        }

        /// <summary>
        /// Color.FromArgb(int) reads the top byte as alpha, so a six-digit literal on its own would
        /// give a fully transparent colour; the outer call forces alpha to 255 and keeps the RGB
        /// bytes.
        /// </summary>
        static Color Rgb(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }
}
