/*
 * Supplies one fixed pair of strings through the SkinInfo1 property.
 */
namespace DevExpress.UserSkins
{
    public class NPCustomSkin
    {
        public NPCustomSkin() { }

        public string[] SkinInfo1
        {
            // Each read builds a new array, so a caller's edits never affect later reads.
            get { return new string[] { "NPCustomSkin", "npcustomskin." }; }
        }
    }
}
