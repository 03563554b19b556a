using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace PowerPointAddIn
{
    /// <summary>
    /// Office enumerations in the form the add-in reads them, and display names for Office enum values.
    /// </summary>
    static class OfficeEnums
    {
        /// <summary>
        /// The Office shape types, with the values of Office's MsoShapeType, including the graphic
        /// types that older interop declarations lack.
        /// </summary>
        public enum MsoShapeType
        {
            msoAutoShape = 1,
            msoCallout = 2,
            msoFreeform = 5,
            msoGroup = 6,
            msoEmbeddedOLEObject = 7,
            msoLine = 9,
            msoLinkedPicture = 11,
            msoPicture = 13,
            msoPlaceholder = 14,
            msoTextBox = 17,
            msoTable = 19,
            msoInk = 22,
            msoSmartArt = 24,
            msoGraphic = 28,
            msoLinkedGraphic = 29
        }

        /// <summary>
        /// Turns a value such as msoEmbeddedOLEObject into "Embedded OLE Object". dropKind also drops
        /// the word naming the enum's kind, so ppEffectFadeSmoothly gives "Fade Smoothly". A value
        /// with no name gives null.
        /// </summary>
        public static string EnumToString(Enum value, bool dropKind = false)
        {
            var name = Enum.GetName(value.GetType(), value);
            if (name == null)
                return null;
            // The lower-case prefix (mso, pp) matches no word, so it is left out.
            var words = Regex.Matches(name, "[A-Z]+(?![a-z])|[A-Z][a-z]*|[0-9]+").Cast<Match>().Select(m => m.Value);
            return string.Join(" ", dropKind ? words.Skip(1) : words);
        }
    }
}
