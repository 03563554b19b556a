/*
 * Maps the simple names of content types to localised category display names, and looks them up by
 * Type.Name.
 */
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;

namespace PowerPointAddIn
{
    class CategoryNames
    {
        /// <summary>
        /// The resource strings are read once, when the class is first used. Keys come from nameof,
        /// so any type sharing a simple name with one listed here, in whatever namespace, gets the
        /// same entry.
        /// </summary>
        private static Dictionary<string, string> categoryNames = new Dictionary<string, string>()
        {
            { nameof(Colour), Resources.CategoryNameColours },
            { nameof(Font), Resources.CategoryNameFonts },
            { nameof(Image), Resources.CategoryNameImages },
            { nameof(EmbeddedChartData), Resources.CategoryNameEmbeddedChartData },
            { nameof(EmbeddedObject), Resources.CategoryNameEmbeddedObjects },
            { nameof(AudioClip), Resources.CategoryNameAudio },
            { nameof(Video), Resources.CategoryNameVideo },
            { nameof(Ink), Resources.CategoryNameInk },
            { nameof(ThreeDModel), Resources.CategoryNameThreeDModels },
            { nameof(ExternalLink), Resources.CategoryNameExternalLinks },
            { nameof(InternalLink), Resources.CategoryNameInternalLinks },
            { nameof(LinkedImage), Resources.CategoryNameLinkedImages },
            { nameof(LinkedChartData), Resources.CategoryNameLinkedChartData },
            { nameof(LinkedObject), Resources.CategoryNameLinkedObjects },
            { nameof(LinkedAudioClip), Resources.CategoryNameLinkedAudio },
            { nameof(LinkedVideo), Resources.CategoryNameLinkedVideo }
        };

        public static string Get(Type t)
        {
            // TryGetValue leaves name null for a type missing from the table, so callers get null
            // rather than an exception.
            categoryNames.TryGetValue(t.Name, out string name);
            return name;
        }
    }
 }
