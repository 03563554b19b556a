using System;
using System.Collections.Generic;
using Valmeria.SharedAddIn.Properties;

namespace Valmeria.SharedAddIn
{
	/// <summary>Gets labels for categories of entities displayed in the function panel.</summary>
	public static class CategoryNames
	{
		/// <summary>
		/// Gets the label for the category of entities with the specified CLR type. If there is no
		/// category for the type, returns null.
		/// </summary>
		public static string Get(Type t) => Get(t.Name);

		/// <summary>
		/// Gets the label for the category of entities with the specified type. If there is no
		/// category for <paramref name="typeName"/> returns null.
		/// </summary>
		public static string Get(string typeName)
		{
			// An unknown name leaves result null rather than throwing.
			categoryNames.TryGetValue(typeName, out var result);
			return result;
		}

		/// <summary>
		/// Keys are unqualified CLR type names, so types with the same name in different namespaces
		/// share a label.
		/// </summary>
		private static readonly Dictionary<string, string> categoryNames = new Dictionary<string, string>
		{
			{ "Colour", Resources.CategoryNameColours },
			{ "Font", Resources.CategoryNameFonts },
			{ "Image", Resources.CategoryNameImages },
			{ "EmbeddedChartData", Resources.CategoryNameEmbeddedChartData },
			{ "EmbeddedObject", Resources.CategoryNameEmbeddedObjects },
			{ "AudioClip", Resources.CategoryNameAudio },
			{ "Video", Resources.CategoryNameVideo },
			{ "Ink", Resources.CategoryNameInk },
			{ "ThreeDModel", Resources.CategoryNameThreeDModels },
			{ "ExternalLink", Resources.CategoryNameExternalLinks },
			{ "InternalLink", Resources.CategoryNameInternalLinks },
			{ "LinkedImage", Resources.CategoryNameLinkedImages },
			{ "LinkedChartData", Resources.CategoryNameLinkedChartData },
			{ "LinkedObject", Resources.CategoryNameLinkedObjects },
			{ "LinkedAudioClip", Resources.CategoryNameLinkedAudio },
			{ "LinkedVideo", Resources.CategoryNameLinkedVideo },
			{ "Language", Resources.CategoryNameLanguages }
		};
	}
}
