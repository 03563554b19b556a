using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a reference to an Office media object or theme used within a document.
	/// In theory any object may be referenced more than once (for example, a shape
	/// may use a theme-provided style, in addition to having its own style).
	/// </summary>
	public abstract class ObjectRef : IObjectRef
	{
		internal ObjectRef(ObjectRefType refType, string uniqueName)
		{
			this.RefType = refType;
			this.UniqueName = uniqueName;
		}

		/// <summary>
		/// <para>
		/// Gets the unique name of the reference, which must be unique across all references of all types.
		/// </para>
		/// <para>
		/// The unique name may for example be useful for storing media objects in yet another
		/// container, using the reference path names as directory.
		/// </para>
		/// </summary>
		public string UniqueName { get; }

		/// <summary>
		/// Gets the type of the referenced object.
		/// </summary>
		public ObjectRefType RefType { get; }
	}
}
