namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoAutoSize")]
    public enum MsoAutoSize
    {
        /// <summary>
        /// Mixed is returned for a selection whose items have different settings.
        /// </summary>
        msoAutoSizeMixed = -2,
        msoAutoSizeNone = 0,
        msoAutoSizeShapeToFitText = 1,
        msoAutoSizeTextToFitShape = 2
    }
}
