/*
 * Represents a jump within the presentation as a media object whose id is built from the link
 * type. LinkTypeFromAction maps a hyperlink action string to one of those types.
 */
namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes an internal link within a document.
	/// </summary>
	public class InternalLink : MediaObject
	{
		/// <summary>
		/// The slide index defaults to 0 and is only used in the id for a specified-slide link.
		/// </summary>
		internal InternalLink(InternalLinkType linkType, int slideIndex = 0)
			: base("internal-link", GenerateId(linkType, slideIndex), 0)
		{
			this.LinkType = linkType;
			this.SlideIndex = slideIndex;
		}

		/// <summary>
		/// The generated id doubles as the display name.
		/// </summary>
		public override string Name
		{
			get { return this.Id; }
		}

		public override bool BlocksReplaceImage
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the type of the internal link.
		/// </summary>
		public InternalLinkType LinkType { get; private set; }

		/// <summary>
		/// Gets the slide index the internal link points to.
		/// </summary>
		public int SlideIndex { get; private set; }

		private static string GenerateId(InternalLinkType linkType, int slideNumber)
		{
			var suffix = (InternalLinkType.SpecifiedSlide == linkType)
				? string.Format("Slide{0}", slideNumber) : linkType.ToString();

			return "internal-link://" + suffix;
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so any other string, including one with extra
		/// parameters, yields None. The slide jump action gives SpecifiedSlide, but it carries no
		/// slide number.
		/// </summary>
		public static InternalLinkType LinkTypeFromAction(string action)
		{
			var result = InternalLinkType.None;

			switch (action)
			{
				case "ppaction://hlinkshowjump?jump=firstslide":
					result = InternalLinkType.FirstSlide;
					break;
				case "ppaction://hlinkshowjump?jump=lastslide":
					result = InternalLinkType.LastSlide;
					break;
				case "ppaction://hlinkshowjump?jump=nextslide":
					result = InternalLinkType.NextSlide;
					break;
				case "ppaction://hlinkshowjump?jump=previousslide":
					result = InternalLinkType.PreviousSlide;
					break;
				case "ppaction://hlinksldjump":
					result = InternalLinkType.SpecifiedSlide;
					break;
			}

			return result;
		}
	}
}
