/*
 * Describes media formats by MIME type. A static table, built once, maps each supported MIME
 * string to an instance that carries a short name, a file-dialog filter pattern and a localised
 * description. FromMimeType returns the shared table instance, or, for an unlisted string, a new
 * unknown instance named after the MIME string itself. The Is checks compare Name with the format
 * constants, so they give the same answer whichever key produced the instance.
 */
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;

namespace PowerPointAddIn
{
    class ContentType
    {
        /// <summary>
        /// These names are the identity tested by the Is properties. Formats without a constant
        /// here, such as EMF or MP3, have no such check.
        /// </summary>
        const String GIF = "GIF";
        const String JPEG = "JPEG";
        const String PNG = "PNG";
        const String SVG = "SVG";
        const String TIFF = "TIFF";
        const String WDP = "WDP";

        private static readonly Dictionary<String, ContentType> contentTypes;

        static ContentType()
        {
            // Both audio/mp4 and video/mp4 are named MP4 but carry different filters. The two
            // unknown entries use the localised Unknown name, yet their IsKnown stays true.
            contentTypes = new Dictionary<string, ContentType>()
            {
                {"image/x-emf", new ContentType("EMF", "*.emf", Resources.FilterDescriptionEmf)},
                {"image/gif", new ContentType(GIF, "*.gif", Resources.FilterDescriptionGif)},
                {"image/png", new ContentType(PNG, "*.png", Resources.FilterDescriptionPng)},
                {"image/svg+xml", new ContentType(SVG, "*.svg", Resources.FilterDescriptionSvg)},
                {"image/tiff", new ContentType(TIFF, "*.tif;*.tiff", Resources.FilterDescriptionTiff)},
                {"image/vnd.ms-photo", new ContentType(WDP, "*.wdp", Resources.FilterDescriptionWdp)},
                {"image/x-wmf", new ContentType("WMF", "*.wmf", Resources.FilterDescriptionWmf)},
                {"audio/mpeg", new ContentType("MP3", "*.mp3", Resources.FilterDescriptionMp3)},
                {"audio/mp4", new ContentType("MP4", "*.mp4;*.m4a", Resources.FilterDescriptionMp4Audio)},
                {"audio/x-ms-wma", new ContentType("WMA", "*.wma", Resources.FilterDescriptionWma)},
                {"audio/x-wav", new ContentType("WAV", "*.wav", Resources.FilterDescriptionWav)},
                {"audio/aac", new ContentType("AAC", "*.aac", Resources.FilterDescriptionAac)},
                {"audio/mid", new ContentType("MIDI", "*.mid", Resources.FilterDescriptionMidi)},
                {"audio/unknown", new ContentType(Resources.Unknown, "*.*", Resources.FilterDescriptionUnknown) },
                {"video/mp4", new ContentType("MP4", "*.mp4;*.m4v", Resources.FilterDescriptionMp4Video)},
                {"video/quicktime", new ContentType("MOV", "*.mov", Resources.FilterDescriptionMov)},
                {"video/x-ms-asf", new ContentType("ASF", "*.asf", Resources.FilterDescriptionAsf)},
                {"video/x-msvideo", new ContentType("AVI", "*.avi", Resources.FilterDescriptionAvi)},
                {"video/3gpp", new ContentType("3GPP", "*.3gp;*.3g2", Resources.FilterDescription3gpp)},
                {"video/x-ms-wmv", new ContentType("WMV", "*.wmv", Resources.FilterDescriptionWmv)},
                {"video/unknown", new ContentType(Resources.Unknown, "*.*", Resources.FilterDescriptionUnknown) },
            };

            // Special case: JPEG has two MIME tpyes and clipboard images may appear either way
            var jpeg = new ContentType(JPEG, "*.jpg;*.jpeg;*.jfif;*.jpe", Resources.FilterDescriptionJpeg);
            // Both keys refer to one instance, so either spelling returns the same object.
            contentTypes.Add("image/jpeg", jpeg);
            contentTypes.Add("image/jpg", jpeg);
        }

        public static ContentType FromMimeType(string mimeType)
        {
            ContentType contentType;
            // Lookup uses the default ordinal comparer, so image/PNG is not found and becomes
            // unknown. A null argument throws ArgumentNullException.
            if (contentTypes.TryGetValue(mimeType, out contentType))
            {
                return contentType;
            }
            else
            {
                // Each miss builds a fresh instance with IsKnown false and the *.* filter. For
                // example, image/bmp yields Name image/bmp.
                return new ContentType(mimeType, "*.*", Resources.FilterDescriptionUnknown, false);
            }
        }

        private ContentType(string name, string filter, string filterDescription, bool isKnown = true)
        {
            Name = name;
            Filter = filter;
            FilterDescription = filterDescription;
            IsKnown = isKnown;
        }

        public string Name { get; }
        public string Filter { get; }
        public string FilterDescription { get; }
        public bool IsKnown { get; }
        public bool IsGif { get { return Name == GIF; } }
        public bool IsJpeg { get { return Name == JPEG; } }
        public bool IsPng { get { return Name == PNG; } }
        public bool IsSvg { get { return Name == SVG; } }
        public bool IsTiff { get { return Name == TIFF; } }
        public bool IsWdp { get { return Name == WDP; } }
    }
}
