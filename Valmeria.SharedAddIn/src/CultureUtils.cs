/*
 * Converts between Office language IDs and XML language tags, lists the language IDs Office
 * defines apart from the special ones, and gives display names for languages. Seven IDs use fixed
 * tags, mirrored in both directions so they round-trip; all others go through .NET's CultureInfo.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Office.Core;
using Valmeria.SharedAddIn.Properties;

namespace Valmeria.SharedAddIn
{
	/// <summary>Helper methods for working with culture info objects and references.</summary>
	public class CultureUtils
	{
		/// <summary>
		/// Recomputed on each read; Distinct removes values that several enum members share.
		/// </summary>
		public static IEnumerable<int> OfficeLcids =>
			Enum.GetValues(typeof(MsoLanguageID))
				.Cast<MsoLanguageID>()
				.Where(langId => !SpecialLanguageIds.Contains(langId))
				.Cast<int>()
				.Distinct();

		/// <summary>
		/// Gets an SST XML lang attribute value from a Microsoft Office LCID reference, returning
		/// an RFC 3066 language tag where possible.
		/// </summary>
		public static string LcidToXmlLanguage(int lcid)
		{
			switch (lcid)
			{
				case (int)MsoLanguageID.msoLanguageIDGaelicScotland:
					return "LID1084";
				case (int)MsoLanguageID.msoLanguageIDYiddish:
					return "yi-Hebr";
				case (int)MsoLanguageID.msoLanguageIDFulfulde:
					return "ff-NG";
				case (int)MsoLanguageID.msoLanguageIDKanuri:
					return "kr-NG";
				case (int)MsoLanguageID.msoLanguageIDLatin:
					return "la-VA";
				case (int)MsoLanguageID.msoLanguageIDDzongkhaBhutan:
					return "bo-BT";
				case (int)MsoLanguageID.msoLanguageIDKashmiriDevanagari:
					return "ks-Deva";
				default:
					// Unlike the reverse direction, an LCID that .NET does not know makes
					// GetCultureInfo throw CultureNotFoundException here.
					return CultureInfo.GetCultureInfo(lcid).CompareInfo.Name;
			}
		}

		public static int? XmlLanguageToLcid(string xmlLanguage)
		{
			switch (xmlLanguage)
			{
				case "LID1084":
					return (int)MsoLanguageID.msoLanguageIDGaelicScotland;
				case "yi-Hebr":
					return (int)MsoLanguageID.msoLanguageIDYiddish;
				case "ff-NG":
					return (int)MsoLanguageID.msoLanguageIDFulfulde;
				case "kr-NG":
					return (int)MsoLanguageID.msoLanguageIDKanuri;
				case "la-VA":
					return (int)MsoLanguageID.msoLanguageIDLatin;
				case "bo-BT":
					return (int)MsoLanguageID.msoLanguageIDDzongkhaBhutan;
				case "ks-Deva":
					return (int)MsoLanguageID.msoLanguageIDKashmiriDevanagari;
				default:
					try
					{
						return CultureInfo.GetCultureInfo(xmlLanguage).LCID;
					}
					catch (CultureNotFoundException)
					{
						// Unknown tags give null rather than an exception.
						return null;
					}
			}
		}

		/// <summary>
		/// The list of MsoLanguageIDs to ignore when generating a list of language LCIDs.
		/// </summary>
		public static IEnumerable<MsoLanguageID> SpecialLanguageIds = new[] {
			MsoLanguageID.msoLanguageIDMixed,
			MsoLanguageID.msoLanguageIDNone,
			MsoLanguageID.msoLanguageIDNoProofing,
		};

		/// <summary>
		/// Gets a name that can be used to display the specified XML language.
		/// </summary>
		public static string GetCultureDisplayName(string xmlLanguage) =>
			InternalGetCultureDisplayName(xmlLanguage);

		/// <summary>
		/// Passes a null tag so the lookup uses the LCID.
		/// </summary>
		public static string GetCultureDisplayName(int lcid) => InternalGetCultureDisplayName(null, lcid);

		private static string InternalGetCultureDisplayName(string xmlLanguage = null, int lcid = 0)
		{
			var culture = SafeGetCultureInfo(xmlLanguage, lcid);

			// Falls back to the tag itself, which is null when called with an LCID.
			if (culture == null)
				return xmlLanguage;

			// The Spanish ID gets a resource name in place of the culture's DisplayName.
			return ((int)MsoLanguageID.msoLanguageIDSpanish == culture.LCID)
				? Resources.CultureNameSpanishTraditionalSort
				: culture.DisplayName;
		}

		private static CultureInfo SafeGetCultureInfo(string xmlLanguage, int lcid)
		{
			try
			{
				// A non-null tag takes precedence; otherwise the LCID is used.
				return xmlLanguage != null
					? CultureInfo.GetCultureInfo(xmlLanguage)
					: CultureInfo.GetCultureInfo(lcid);
			}
			catch (CultureNotFoundException)
			{
				// Both lookup paths report an unknown culture as null.
				return null;
			}
		}
	}
}
