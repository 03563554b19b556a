using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a font in a PowerPoint file. <see cref="Size"/> is the total size
	/// of the embedded variants of the font.
	/// </summary>
	public class Font : MediaObject
	{
		private List<EmbeddedFontVariant> embeddedVariants;
		private long totalSizeOfEmbeddedVariants;

		/// <summary>
		/// Starts at size zero; the size reported is the running sum of the variants added
		/// afterwards.
		/// </summary>
		internal Font(string id) : base("font", id, 0)
		{
			this.embeddedVariants = new List<EmbeddedFontVariant>();
			this.totalSizeOfEmbeddedVariants = 0;
		}

		/// <summary>
		/// Duplicates are not detected, so adding the same variant twice counts its size twice.
		/// </summary>
		internal void AddEmbeddedVariant(EmbeddedFontVariant embeddedVariant)
		{
			embeddedVariants.Add(embeddedVariant);
			totalSizeOfEmbeddedVariants += embeddedVariant.Size;
		}

		public virtual ReadOnlyCollection<EmbeddedFontVariant> EmbeddedVariants
		{
			// Wraps the live list, so later additions show through an instance already handed out.
			get { return new ReadOnlyCollection<EmbeddedFontVariant>(embeddedVariants); }
		}

		public override long Size
		{
			get { return totalSizeOfEmbeddedVariants; }
		}

		public override bool BlocksReplaceImage
		{
			get { return false; }
		}

		public override bool IsOftenSingleReference
		{
			get { return false; }
		}

		public virtual bool Substituted { get; internal set; }
	}
}
