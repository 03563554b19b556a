/*
 * Null-tolerant helpers over Open XML SDK values. Each one turns a missing or unset attribute, or
 * an unknown relationship id, into null or false, so callers don't need to check first. There is
 * also a lookup that picks the major or minor font collection of a font scheme.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Valmeria.SharedCore;
using System;
using System.IO.Compression;

namespace Valmeria.OpenXml
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The SDK's GetPartById throws ArgumentOutOfRangeException for an unknown id. This method
        /// returns null in that case instead, while any other exception still propagates.
        /// </summary>
        public static OpenXmlPart SafeGetPartById(this OpenXmlPart part, string refId)
        {
            OpenXmlPart output = null;
            try
            {
                output = part.GetPartById(refId);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Just catch it, return null
            }
            return output;
        }

        public static bool IsTrue(this BooleanValue boolVal)
        {
            // A null, unset or false value all give false.
            return boolVal != null && boolVal.HasValue && boolVal.Value;
        }

        public static string StringOrNull(this StringValue stringVal)
        {
            if (stringVal == null || !stringVal.HasValue)
                return null;
            // Returns null for a missing attribute and for one that has no value, so callers see
            // only a value or null.
            return stringVal.Value;
        }

        public static sbyte? Optional(this SByteValue sByteValue)
        {
            if (sByteValue == null || !sByteValue.HasValue)
                return null;
            return sByteValue.Value;
        }

        /// <summary>
        /// Gets the major (headings) or minor (body) font collection of the scheme, or null.
        /// </summary>
        public static FontCollectionType GetFontCollection(this FontScheme fontScheme, FontCollectionIndex index)
        {
            // The cast gives both branches the shared base type. Any index other than Major picks
            // MinorFont. Either property can be null when the scheme lacks that element.
            return index == FontCollectionIndex.Major ? (FontCollectionType)fontScheme.MajorFont : fontScheme.MinorFont;
        }
    }
}
