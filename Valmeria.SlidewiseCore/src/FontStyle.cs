using System;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a combination of font styles used within a document.
	/// </summary>
	public class FontStyle : MediaObject
	{
		/// <summary>
		/// Gets the font styles described by this object.
		/// </summary>
		public FontStyles FontStyles { get; }

		/// <summary>
		/// One object per style combination: the id is derived from the enum value, so equal styles
		/// give equal ids.
		/// </summary>
		internal FontStyle(FontStyles fontStyle) : base("fontStyle", GetId(fontStyle), 0)
		{
			this.FontStyles = fontStyle;
		}

		public override bool BlocksReplaceImage
		{
			get { return false; }
		}

		/// <summary>
		/// The enum's string form names every flag of a combined value, so each combination
		/// gives its own id.
		/// </summary>
		internal static string GetId(FontStyles fontStyle)
		{
			return "FontStyle(" + fontStyle.ToString() + ")";
		}
	}
}
