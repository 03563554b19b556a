// Stand-in for the Office core interop types that only 009 uses (compiled into PowerPointAddIn, as embedded interop types are).
using System.Collections;

namespace Microsoft.Office.Core
{
    public interface ThemeColorScheme
    {
        ThemeColor Colors(MsoThemeColorSchemeIndex Index);
    }

    public interface ThemeColor
    {
        int RGB { get; }
    }

    public interface OfficeTheme
    {
        ThemeColorScheme ThemeColorScheme { get; }
    }

    public interface DocumentProperties : IEnumerable
    {
        DocumentProperty this[int Index] { get; }
    }

    public interface CommandBars
    {
        void ExecuteMso(string idMso);

        bool GetPressedMso(string idMso);
    }

    public interface TextFrame2
    {
        MsoAutoSize AutoSize { get; }
    }

    /// <summary>
    /// The interop MsoTriState also has msoCTrue (1) and msoTriStateToggle (-3), which this stub
    /// leaves out.
    /// </summary>
    public enum MsoTriState
    {
        msoTriStateMixed = -2,
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoThemeColorSchemeIndex
    {
        msoThemeDark1 = 1,
        msoThemeLight1 = 2,
        msoThemeDark2 = 3,
        msoThemeLight2 = 4,
        msoThemeAccent1 = 5,
        msoThemeAccent2 = 6,
        msoThemeAccent3 = 7,
        msoThemeAccent4 = 8,
        msoThemeAccent5 = 9,
        msoThemeAccent6 = 10,
        msoThemeHyperlink = 11,
        msoThemeFollowedHyperlink = 12
    }

    /// <summary>
    /// Several interop shape types, such as msoCanvas and msoTextEffect, are left out of this stub.
    /// </summary>
    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoCallout = 2,
        msoChart = 3,
        msoFreeform = 5,
        msoGroup = 6,
        msoEmbeddedOLEObject = 7,
        msoLine = 9,
        msoLinkedOLEObject = 10,
        msoLinkedPicture = 11,
        msoPicture = 13,
        msoPlaceholder = 14,
        msoMedia = 16,
        msoTextBox = 17,
        msoTable = 19,
        msoInk = 22,
        msoSmartArt = 24,
        msoGraphic = 28,
        msoLinkedGraphic = 29,
        mso3DModel = 30
    }

    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1
    }
}
