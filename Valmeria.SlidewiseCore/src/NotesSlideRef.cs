namespace Valmeria.SlidewiseCore
{
	public class NotesSlideRef : MediaRefContainerRef
	{
		internal NotesSlideRef(int slideIndex)
			: base(ObjectRefType.NotesSlide, string.Format("notesSlide{0}", slideIndex))
		{
			this.SlideIndex = slideIndex;
		}

		/// <summary>
		/// Gets the slide index (1-based) of the associated notes slide.
		/// </summary>
		public int SlideIndex { get; }
	}
}
