using System.Globalization;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a language used within a document. The ID is reported as the
	/// canonical culture name, or as given if the culture is not known.
	/// </summary>
	public class Language : MediaObject
	{
		/// <summary>
		/// The id is "LANG_" plus the canonical name, so equivalent tags collapse to one language
		/// object.
		/// </summary>
		internal Language(string langid)
			: base("language", "LANG_" + CanonicalLangId(langid), 0)
		{
		}

		public string LanguageId
		{
			// Skips the five characters of the "LANG_" prefix.
			get { return Id.Substring(5); }
		}

		public override bool BlocksReplaceImage
		{
			get { return false; }
		}

		public override bool IsOftenSingleReference
		{
			get { return false; }
		}

		/// <summary>
		/// Unknown culture names are kept verbatim rather than failing.
		/// </summary>
		private static string CanonicalLangId(string langid)
		{
			try
			{
				var info = CultureInfo.GetCultureInfo(langid);
				return info.CompareInfo != null ? info.CompareInfo.Name : info.Name;
			}
			catch (CultureNotFoundException)
			{
				return langid;
			}
		}
	}
}
