using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// <para>
	/// Describes a linked media object, also known as an external resource.
	/// This includes, but is not limited to, pictures, charts, videos and OLE objects.
	/// The <see cref="MediaObject.Id"/> is the external reference (commonly a file path).
	/// </para>
	/// </summary>
	public class LinkedMediaObject : MediaObject, IExternalLink
	{
		/// <summary>
		/// Linked objects have no content type or embedded bytes, so the type is "N/A" and the size
		/// zero.
		/// </summary>
		internal LinkedMediaObject(string id) : base(string.Intern("N/A"), id, 0)
		{
		}
		
		public override bool BlocksReplaceImage
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the local path of the source of this linked media object.
		/// You can test the kind of source with <see cref="SourceIsFile"/>,
		/// <see cref="SourceIsNull"/> and <see cref="SourceIsUrl"/> and <see cref="SourceIsWeb"/>.
		/// </summary>
		public string SourcePath
		{
			// All source properties are derived from the id on each call; nothing is cached.
			get { return UriUtils.LocalPath(Id); }
		}

		/// <summary>
		/// Gets a value determining whether or not the source of this linked media
		/// object is a local file.
		/// </summary>
		public bool SourceIsFile
		{
			get { return UriUtils.IsFile(Id); }
		}

		/// <summary>
		/// Gets a value indicating whether or not the source of this linked media object
		/// is a URI which is null or does not specify a valid URI.
		/// </summary>
		public bool SourceIsNull
		{
			get { return UriUtils.IsNull(Id); }
		}

		/// <summary>
		/// Gets a value indicating whether the source of this linked media object is
		/// neither a local file nor null.
		/// </summary>
		public bool SourceIsUrl
		{
			// A web address is one kind of URL, but a URL need not be a web address; use
			// SourceIsWeb for that.
			get { return !SourceIsFile && !SourceIsNull; }
		}

		/// <summary>
		/// Gets a value indicating whether or not the source of this linked media object
		/// is a web address.
		/// </summary>
		public bool SourceIsWeb
		{
			get { return UriUtils.IsWeb(Id); }
		}
	}
}
