using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// A standard Open XML part which contains data not considered media.
	/// This could be arbitrary metadata stored by client applications, or simply
	/// unlinked parts that are not shown in PowerPoint.
	/// </summary>
	internal class HiddenDataPart : MediaObject
	{
		/// <summary>
		/// The content type is passed as the media type, and the data type is kept for internal use
		/// only.
		/// </summary>
		internal HiddenDataPart(string id, long size, string contentType, HiddenDataType dataType) : base(contentType, id, size)
		{
			this.DataType = dataType;
		}

		/// <summary>
		/// Its presence blocks image replacement.
		/// </summary>
		public override bool BlocksReplaceImage
		{
			get { return true; }
		}

		internal HiddenDataType DataType { get; }
	}
}
