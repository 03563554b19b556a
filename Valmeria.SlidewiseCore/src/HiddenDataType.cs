namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify different types of hidden data.
    /// </summary>
    internal enum HiddenDataType
    {
        /// <summary>Custom XML.</summary>
        CustomXml,
        /// <summary>Revision Tracking.</summary>
        RevisionTracking,
        /// <summary>Tags.</summary>
        Tags
    }
}
