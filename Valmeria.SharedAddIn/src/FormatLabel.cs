using System;
using System.Drawing;
using System.Globalization;

namespace Valmeria.SharedAddIn
{
	/// <summary>
	/// Assists with formatting text for display in the function panel and document map.
	/// </summary>
	public static class FormatLabel
	{
		/// <summary>
		/// Escape formatting characters. For more information, see “Formatting String
		/// Components” at
		/// http://www.devexpress.com/Help/?document=XtraBars/CustomDocument1543.htm.
		/// </summary>
		public static string Esc(string s) => s.Replace("<", "<<");

		/// <summary>
		/// Gets the markup, ending in <code>&lt;r></code>, that must immediately precede the
		/// suffix text.
		/// </summary>
		public static string SuffixBeforeHtml(Color? foregroundColour = null, Color? backgroundColour = null)
		{
			// A bare color tag still needs a closing tag, and SuffixAfterHtml always closes one.
			var fg = "<color>";
			// Background colours don't need a corresponding r element because they cannot be
			// nested.
			if (foregroundColour != null)
				fg = $"<color={ColorTranslator.ToHtml((Color)foregroundColour)}>";

			if (backgroundColour == null)
				backgroundColour = GlobalStyles.AccentPaintLighterColour;

			return $"<backcolor={ColorTranslator.ToHtml((Color)backgroundColour)}>{fg}<r> ";
		}

		/// <summary>
		/// The required suffix that must be appended after the string to apply the
		/// suffix styling.
		/// </summary>
		public static string SuffixAfterHtml = " </r></color></backcolor>";

		/// <summary>
		/// Both addSpace spaces sit before the styled block and are unstyled.
		/// </summary>
		public static string Suffix(this string s, bool addSpace = true, Color? foregroundColour = null,
			Color? backgroundColour = null) =>
			(addSpace ? "  " : "") + SuffixBeforeHtml(foregroundColour, backgroundColour) + Esc(s) +
			SuffixAfterHtml;

		public static string WithCount(this string label, int count, int minToShow = 1, bool hasHtml = false)
		{
			if (!hasHtml)
				label = Esc(label);

			// A count below minToShow leaves the label plain; by default a zero count is hidden.
			if (count < minToShow)
				return label;
			return label + Suffix(count.ToString(CultureInfo.CurrentCulture));
		}

		public static string WithCounts(this string label, int count1, int count2)
		{
			// Gives a suffix like "3/10" in the current culture; both counts always show, even at
			// zero.
			var formattedCount = Suffix($"{count1.ToString(CultureInfo.CurrentCulture)}/{count2.ToString(CultureInfo.CurrentCulture)}");
			return Esc(label) + formattedCount;
		}
	}
}
