/*
 * Base class for references to slides, notes slides and masters, which carry a type and a unique
 * name. The CreateDummy overloads build one of these references from a type name and, where
 * needed, a number.
 */
using System;
using Valmeria.SharedCore;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a reference to a slide, notes slide or master of an Office file.
	/// </summary>
	public abstract class MediaRefContainerRef : ObjectRef, IMediaRefContainerRef
	{
		internal MediaRefContainerRef(ObjectRefType refType, string uniqueName)
			: base(refType, uniqueName)
		{
		}

		/// <summary>
		/// The names must match exactly, with case. Both masters are built with number 1 and an
		/// empty theme name, so "NotesMaster" gives the unique name "notesMaster1".
		/// </summary>
		public static MediaRefContainerRef CreateDummy(string name)
		{
			switch (name)
			{
				case "NotesMaster":
					return new NotesMasterRef(1, "");
				case "HandoutMaster":
					return new HandoutMasterRef(1, "");
				default:
					throw new ArgumentException("name must be \"NotesMaster\" or \"HandoutMaster\"");
			}
		}

		public static MediaRefContainerRef CreateDummy(string name, int number)
		{
			// The number is checked before the name, so 0 with an unknown name reports the number
			// error.
			if (number < 1)
			{
				throw new ArgumentException($"{nameof(number)} must be at least 1");
			}

			switch (name)
			{
				case "Slide":
					return new SlideRef(number);
				case "NotesSlide":
					return new NotesSlideRef(number);
				case "SlideMaster":
					return new SlideMasterRef(number, "");

				default:
					throw new ArgumentException("name must be \"Slide\", \"NotesSlide\" or \"SlideMaster\"");
			}
		}
	}
}
