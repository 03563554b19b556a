/*
 * Reads ads from a JSON object whose property names are language tags and whose values are arrays
 * of ads. It picks the tag that best fits the given culture and keeps only the ads whose time
 * window contains utcNow. Times without a kind are taken as local to the given time zone and
 * converted to UTC before the comparison.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Valmeria.SharedAddIn
{
	public class AdCollection
	{
		private List<Ad> ads;

		public ReadOnlyCollection<Ad> Ads => ads.AsReadOnly();

		public static AdCollection FromJson(string json, CultureInfo culture, DateTime utcNow) =>
			FromJson(json, culture, utcNow, TimeZoneInfo.Local);

		public static AdCollection FromJson(string json, CultureInfo culture, DateTime utcNow,
			TimeZoneInfo localTimeZone)
		{
			var collection = new AdCollection
			{
				ads = new List<Ad>()
			};

			var cultureNode = JObject.Parse(json);

			var languageCode = culture.TwoLetterISOLanguageName;
			// Neutral cultures get an empty region, so for them only a tag without a region can
			// score 4.
			var regionCode = culture.IsNeutralCulture ? "" : new RegionInfo(culture.LCID).TwoLetterISORegionName;
			// OrderByDescending is stable, so ties keep JSON property order; for en-GB with tags
			// en-US, en and fr the scores are 2, 3 and 0, and en is chosen.
			var cultureId = cultureNode.Properties().Select(prop => prop.Name)
				.OrderByDescending(langId => MatchQuality(langId, languageCode, regionCode))
				.FirstOrDefault();

			foreach (var ad in cultureNode[cultureId].Value<JArray>())
			{
				var adNode = ad.Value<JObject>();
				var id = adNode["id"].Value<string>();
				var title = adNode["title"].Value<string>();
				var body = adNode["body"].Value<string>();
				DateTime? startTime = null;
				DateTime? endTime = null;
				if (adNode.ContainsKey("startTime"))
				{
					startTime =
						UnspecifiedLocalTimeToUtc(adNode["startTime"].Value<DateTime>(), localTimeZone);
				}

				if (adNode.ContainsKey("endTime"))
				{
					endTime = UnspecifiedLocalTimeToUtc(adNode["endTime"].Value<DateTime>(), localTimeZone);
				}

				var advertisement = new Ad(id, title, body, startTime, endTime);
				// Both bounds are inclusive, and an absent time leaves the window open at that
				// end.
				if ((utcNow >= advertisement.StartTime) && (utcNow <= advertisement.EndTime))
					collection.ads.Add(advertisement);
			}

			return collection;
		}

		/// <summary>
		/// Times already marked as UTC or Local are returned unchanged.
		/// </summary>
		private static DateTime UnspecifiedLocalTimeToUtc(DateTime dt, TimeZoneInfo localTimeZone) =>
			(dt.Kind == DateTimeKind.Unspecified) ? TimeZoneInfo.ConvertTimeToUtc(dt, localTimeZone) : dt;

		[SuppressMessage("ReSharper", "StringLiteralTypo")]
		private static int MatchQuality(string langId, string langCode, string regionCode)
		{
			// ReSharper disable once StringLiteralTypo
			var parts = langId.Split('-');
			var adLang = parts[0];
			// A tag with more than one hyphen gets an empty region, and all comparisons below are
			// case-sensitive.
			var adRegion = (parts.Length == 2) ? parts[1] : string.Empty;
			if ((langCode == adLang) && (regionCode == adRegion))
			{
				return 4;
			}

			if (langCode == adLang)
			{
				return (string.IsNullOrEmpty(adRegion) ? 3 : 2);
			}

			if (langId == "en")
			{
				return 1;
			}

			return 0;
		}
	}
}
