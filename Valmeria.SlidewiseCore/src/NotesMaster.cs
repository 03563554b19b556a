using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a notes master in an Office file.
	/// </summary>
	public class NotesMaster : NotesMasterRef, IMaster, IMasterBuilder
	{
		private List<CustomColour> customColours;

		internal NotesMaster(int notesMasterNumber, string name) : base(notesMasterNumber, name)
		{
			this.customColours = new List<CustomColour>();
		}

		void IMasterBuilder.AddCustomColour(CustomColour colour)
		{
			this.customColours.Add(colour);
		}

		/// <summary>
		/// <para>
		/// A list of referenced custom colours.
		/// </para>
		/// </summary>
		public ReadOnlyCollection<CustomColour> CustomColours
		{
			get { return new ReadOnlyCollection<CustomColour>(customColours); }
		}
	}
}
