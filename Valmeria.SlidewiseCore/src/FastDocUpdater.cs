using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Text;
using DocumentFormat.OpenXml.Packaging;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// <para>
	/// A fast document updater.  Works for simple changes which are not
	/// structural (e.g. always works for changing the text value of a single
	/// run).
	/// </para>
	/// </summary>
	internal class FastDocUpdater
	{
		private ZipArchive zip;
		private HashSet<OpenXmlPart> updatedParts;

		/// <summary>
		/// The archive must be open for update, since entries are opened for writing and truncated
		/// in place.
		/// </summary>
		public FastDocUpdater(ZipArchive zip)
		{
			this.zip = zip;
			this.updatedParts = new HashSet<OpenXmlPart>();
		}

		/// <summary>
		/// Registering the same part twice keeps one entry, so each part is written once per
		/// Update.
		/// </summary>
		public void RegisterUpdatedPart(OpenXmlPart part)
		{
			this.updatedParts.Add(part);
		}

		public void Update()
		{
			// Each registered part's whole root XML replaces its entry; parts are not removed from
			// the set afterwards, so a second Update writes them again.
			foreach (var part in this.updatedParts) {
				var path = RemoveLeadingSlash(part.Uri.OriginalString);
				using (var stream = zip.GetEntry(path).Open()) {
					var bytes = Encoding.UTF8.GetBytes(part.RootElement.OuterXml);
					stream.Write(bytes, 0, bytes.Length);
					// Truncates to the bytes just written so a shorter serialization leaves no
					// trailing remnant of the old XML.
					stream.SetLength(stream.Position);
				}
			}
		}

		/// <summary>
		/// Part URIs are package-absolute such as "/ppt/slides/slide1.xml", while zip entry names
		/// carry no leading slash.
		/// </summary>
		private static string RemoveLeadingSlash(string str)
		{
			return (str.StartsWith("/", StringComparison.Ordinal)) ? str.Substring(1) : str;
		}
	}
}
