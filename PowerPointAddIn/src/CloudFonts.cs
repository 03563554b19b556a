using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PowerPointAddIn
{
	// CloudFonts are font families installed in the OS from Microsoft 365 (online library)
	// This class gets the installed CloudFonts list from an undocumented JSON file.
	// The list can then be used (outside this class) to determine if a font exists even if it isn't present on the local computer.

	//* Microsoft 365 CloudFonts are visible in the MS fonts UI (font family dropdown list)
	// * But not present in the GDI or DWrite font family list
	static class CloudFonts
	{
		/// <summary>
		/// Re-reads the catalog file on every access; callers that need it repeatedly should keep
		/// the result.
		/// </summary>
		public static IEnumerable<string> FamilyNames => GetFamilyNames();

		private static IEnumerable<string> GetFamilyNames()
		{
            var familiesNames = new List<string>();

            try
            {
                var envLocalApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // The version folder "4" is part of the path, so a different cache layout yields
                // an empty list.
                var fontCacheCatalogFile = Path.Combine(envLocalApplicationDataFolder, "Microsoft", "FontCache", "4", "Catalog", "ListAll.json");
                if (File.Exists(fontCacheCatalogFile))
                {
                    using (var stream = new StreamReader(fontCacheCatalogFile, Encoding.UTF8))
                    {
                        using (var reader = new JsonTextReader(stream))
                        {
                            // A family has several style entries; the set keeps each family name
                            // once.
                            var familiesNamesSet = new HashSet<string>();
                            var tokens = JToken.ReadFrom(reader);
                            var fonts = tokens["Fonts"];
                            foreach (var font in fonts)
                            {
                                // "sf" holds the styles of one font and "gn" the family name; a
                                // missing key ends the loop through the catch.
                                var styles = font["sf"];
                                foreach (var style in styles)
                                {
                                    familiesNamesSet.Add(style["gn"].ToString());
                                }
                            }
                            familiesNames = new List<string>(familiesNamesSet);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            
            return familiesNames;
		}
	}
}
