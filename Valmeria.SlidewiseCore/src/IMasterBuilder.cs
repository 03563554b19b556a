namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains methods to add additional information to a master.
    /// </summary>
    internal interface IMasterBuilder
    {
        /// <summary>
        /// Adds a custom colour to the master.
        /// </summary>
        /// <param name="colour">The colour to add.</param>
        void AddCustomColour(CustomColour colour);
    }
}
