using System.Collections.ObjectModel;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Defines the properties and methods that all masters/layouts have in common.
    /// </summary>
    public interface IMaster
    {
        /// <summary>Gets an array of custom colours for the master.</summary>
        ReadOnlyCollection<CustomColour> CustomColours { get; }
        /// <summary>Gets the master number.</summary>
        int MasterNumber { get; }
    }
}
