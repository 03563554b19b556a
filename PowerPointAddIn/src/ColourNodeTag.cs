/*
 * Immutable pair of an RGB integer and an optional name, stored exactly as given.
 */
namespace PowerPointAddIn
{
    internal class ColourNodeTag
    {
        public ColourNodeTag(int rgb, string name = null)
        {
            RgbValue = rgb;
            Name = name;
        }
        public int RgbValue { get; }
        public string Name { get; }
    }
}
