/*
 * Parses a JSON object whose property names are language tags and whose values are arrays of ad
 * items. It picks the one array that best fits a culture and keeps only the items whose time
 * window contains the given UTC time. FromJson ranks each tag with MatchQuality, reads the
 * top-ranked array, and exposes the result only through a read-only wrapper.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace PowerPointAddIn
{
    class AdCollection
    {
        private List<Ad> ads;

        public ReadOnlyCollection<Ad> Ads { get { return ads.AsReadOnly(); } }

        public static AdCollection FromJson(string json, CultureInfo culture, DateTime utcNow)
        {
            var adCollection = new AdCollection();
            adCollection.ads = new List<Ad>();

            var jroot = JObject.Parse(json);

            string languageCode = culture.TwoLetterISOLanguageName;
            // Neutral cultures have no region, so the empty string here lets a bare tag such as fr
            // score 4.
            string regionCode = culture.IsNeutralCulture ? "" : new RegionInfo(culture.LCID).TwoLetterISORegionName;

            // OrderByDescending is stable, so ties keep JSON order. For example, with culture
            // fr-CA the tags fr-CA, fr, fr-FR, en and de score 4, 3, 2, 1 and 0.
            string languageId = jroot.Properties().Select(prop => prop.Name).OrderByDescending(langId => MatchQuality(langId, languageCode, regionCode)).FirstOrDefault();
            foreach (var jtoken in jroot[languageId].Value<JArray>())
            {
                var jitem = jtoken.Value<JObject>();
                var id = jitem["id"].Value<string>();
                var title = jitem["title"].Value<string>();
                var text = jitem["body"].Value<string>();
                DateTime? startTime = null;
                DateTime? endTime = null;
                if (jitem.ContainsKey("startTime"))
                {
                    startTime = jitem["startTime"].Value<DateTime>();
                }
                if (jitem.ContainsKey("endTime"))
                {
                    endTime = jitem["endTime"].Value<DateTime>();
                }

                var ad = new Ad(id, title, text, startTime, endTime);
                if (utcNow >= ad.StartTime && utcNow <= ad.EndTime)
                {
                    adCollection.ads.Add(new Ad(id, title, text, startTime, endTime));
                }
            }

            return adCollection;
        }

        private static int MatchQuality(string langId, string langCode, string regionCode)
        {
            // Only a tag with exactly one hyphen keeps its second part. For example, zh-Hant-TW
            // gets an empty second part and so scores 3 for a zh culture. Both comparisons are
            // case-sensitive, so fr-ca never matches region CA.
            string[] parts = langId.Split('-');
            string ietfLangCode = parts[0];
            string ietfScriptOrRegionCode = parts.Length == 2 ? parts[1] : string.Empty;

            int quality = 0;
            if (langCode == ietfLangCode && regionCode == ietfScriptOrRegionCode)
            {
                quality = 4;
            }
            else if (langCode == ietfLangCode)
            {
                if (!String.IsNullOrEmpty(ietfScriptOrRegionCode))
                {
                    quality = 2;
                }
                else
                {
                    quality = 3;
                }
            }
            else if (langId == "en")
            {
                quality = 1;
            }

            return quality;
        }
    }
}
