namespace DevExpress.UserSkins {
    public class NPReplaceColourSkin {
        public NPReplaceColourSkin() {}
        /// <summary>
        /// Each read returns a new two-element array, so caller edits never persist.
        /// </summary>
        public string[] SkinInfo1 { get { return new string[] { "NPReplaceColourSkin", "npreplacecolourskin." }; } }
    }
}
