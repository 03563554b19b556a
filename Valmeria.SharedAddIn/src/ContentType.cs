/*
 * Maps MIME types to shared ContentType instances with display names, built once from a fixed
 * table. Unknown MIME types get a fresh instance named after the MIME type and flagged as not
 * known. Equality compares only the MIME type, ordinally.
 */
using System;
using System.Collections.Generic;
using Valmeria.SharedAddIn.Properties;

namespace Valmeria.SharedAddIn
{
	/// <summary>Represents an audio, image or video format.</summary>
	public class ContentType : IEquatable<ContentType>
	{
		/// <summary>
		/// Names are not unique, as audio/mp4 and video/mp4 are both MP4; the MIME type is the key.
		/// </summary>
		private static readonly (string MimeType, string Name)[] contentTypesTable =
		{
			("image/x-emf", "EMF"),
			(ContentType.GifMimeType, "GIF"),
			(ContentType.JpegMimeType, "JPEG"),
			(ContentType.PngMimeType, "PNG"),
			(ContentType.SvgMimeType, "SVG"),
			(ContentType.TiffMimeType, "TIFF"),
			(ContentType.WdpMimeType, "WDP"),
			("image/x-wmf", "WMF"),
			("audio/mpeg", "MP3"),
			("audio/mp4", "MP4"),
			("audio/x-ms-wma", "WMA"),
			("audio/x-wav", "WAV"),
			("audio/aac", "AAC"),
			("audio/mid", "MIDI"),
			("audio/unknown", Resources.Unknown),
			("video/mp4", "MP4"),
			("video/quicktime", "MOV"),
			("video/x-ms-asf", "ASF"),
			("video/x-msvideo", "AVI"),
			("video/3gpp", "3GPP"),
			("video/x-ms-wmv", "WMV"),
			("video/unknown", Resources.Unknown)
		};

		/// <summary>
		/// Initialised before the static constructor body runs, because static field initialisers
		/// run first, in textual order.
		/// </summary>
		private static readonly Dictionary<string, ContentType> contentTypes =
			new Dictionary<string, ContentType>();

		public const string GifMimeType = "image/gif";

		public const string JpegMimeType = "image/jpeg";

		public const string PngMimeType = "image/png";

		public const string SvgMimeType = "image/svg+xml";

		public const string TiffMimeType = "image/tiff";

		public const string WdpMimeType = "image/vnd.ms-photo";

		static ContentType()
		{
			foreach (var (mimeType, name) in contentTypesTable)
			{
				// The indexer is used, so a repeated MIME type would replace the earlier entry
				// instead of throwing.
				contentTypes[mimeType] =
					new ContentType(name, mimeType);
			}

			// Alias: image/jpg returns the JPEG instance, whose MimeType is image/jpeg.
			contentTypes.Add("image/jpg", contentTypes[JpegMimeType]);
		}

		public static ContentType FromMimeType(string mimeType)
		{
			// Lookup is case-sensitive, so IMAGE/PNG is treated as unknown.
			if (contentTypes.TryGetValue(mimeType, out var contentType))
				return contentType;

			// Not cached; each call makes a new object, but Equals treats two with the same MIME
			// type as equal.
			return new ContentType(mimeType, mimeType, false);
		}

		private ContentType(string name, string mimeType, bool isKnown = true)
		{
			Name = name;
			MimeType = mimeType;
			IsKnown = isKnown;
		}

		public string Name { get; }

		public string MimeType { get; }

		public bool IsKnown { get; }

		public bool Equals(ContentType other) =>
			(other != null) && (MimeType.Equals(other.MimeType, StringComparison.Ordinal));

		public override bool Equals(object other) => Equals(other as ContentType);

		/// <summary>
		/// Matches Equals, which uses only MimeType.
		/// </summary>
		public override int GetHashCode() => MimeType.GetHashCode();

		public static ContentType Gif => contentTypes[GifMimeType];

		public static ContentType Jpeg => contentTypes[JpegMimeType];

		public static ContentType Png => contentTypes[PngMimeType];

		public static ContentType Svg => contentTypes[SvgMimeType];

		public static ContentType Tiff => contentTypes[TiffMimeType];

		public static ContentType Wdp => contentTypes[WdpMimeType];
	}
}
