using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes common properties across all multimedia objects in a document.
	/// </summary>
	public abstract class MediaObject : MediaObjectBase<MediaRef>
	{
		private readonly long size;

		/// <summary>
		/// Size is fixed at construction; subclasses may override Size to compute it instead.
		/// </summary>
		internal MediaObject(string contentType, string id, long size)
			: base(contentType, id)
		{
			this.size = size;
		}

		/// <summary>
		/// Gets the size, in bytes, of the media or native object contained
		/// within the document.
		/// </summary>
		public override long Size
		{
			get { return size; }
		}
	}
}
