using System;
using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	public abstract class MediaRef : ObjectRef, IMediaRef
	{
		/// <summary>
		/// Flags start empty and only accumulate through the Add methods; nothing clears them.
		/// </summary>
		internal MediaRef(ObjectRefType refType, string uniqueName, MediaRefContainerRef parent)
			: base(refType, uniqueName)
		{
			this.Parent = parent;
		}

		public MediaRefContainerRef Parent { get; }

		/// <summary>
		/// Exposes the same parent through the shared interface.
		/// </summary>
		IMediaRefContainerRef IMediaRef.Parent { get { return Parent; } }

		/// <summary>
		/// Gets a value indicating whether the reference uses the bullet font.
		/// </summary>
		public bool HasBulletFont
		{
			get { return FontUsageFlags.HasFlag(FontUsageFlags.Bullet); }
		}

		/// <summary>
		/// Gets a value indicating whether the reference uses the Complex Script font.
		/// </summary>
		public bool HasComplexScriptFont
		{
			get { return FontUsageFlags.HasFlag(FontUsageFlags.ComplexScript); }
		}

		/// <summary>
		/// Gets a value indicating whether the reference uses the EastAsian font.
		/// </summary>
		public bool HasEastAsianFont
		{
			get { return FontUsageFlags.HasFlag(FontUsageFlags.EastAsian); }
		}

		/// <summary>
		/// Gets a value indicating whether the reference uses the Latin font.
		/// </summary>
		public bool HasLatinFont
		{
			get { return FontUsageFlags.HasFlag(FontUsageFlags.Latin); }
		}

		/// <summary>
		/// Gets a value indicating whether the reference uses the Symbol font.
		/// </summary>
		public bool HasSymbolFont
		{
			get { return FontUsageFlags.HasFlag(FontUsageFlags.Symbol); }
		}

		/// <summary>
		/// Gets a value indicating whether the referenced image is tiled.
		/// </summary>
		public bool IsTiledImage
		{
			get { return Flags.HasFlag(Flags.TiledImage); }
		}

		public ColourUsages ColourUsages { get; private set; }

		internal Flags Flags { get; private set; }

		internal FontUsageFlags FontUsageFlags { get; private set; }

		/// <summary>
		/// Bitwise OR, so repeated calls merge usages and never remove one.
		/// </summary>
		internal void AddColourUsages(ColourUsages flags)
		{
			this.ColourUsages |= flags;
		}

		internal void AddFlags(Flags flags)
		{
			this.Flags |= flags;
		}

		internal void AddFontUsageFlags(FontUsageFlags flags)
		{
			this.FontUsageFlags |= flags;
		}
	}
}
