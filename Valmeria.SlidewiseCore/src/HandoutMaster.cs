using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a handout master in an Office file.
	/// </summary>
	public class HandoutMaster : HandoutMasterRef, IMaster, IMasterBuilder
	{
		private List<CustomColour> customColours;

		/// <summary>
		/// Colours are appended during building through the explicit builder interface, not
		/// publicly.
		/// </summary>
		internal HandoutMaster(int handoutMasterNumber, string name) : base(handoutMasterNumber, name)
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
			// A read-only view over the live list.
			get { return new ReadOnlyCollection<CustomColour>(customColours); }
		}
	}
}
