 /*
  * Exposes a fixed pair of strings naming the skin and its lowercase dotted form.
  */
 namespace DevExpress.UserSkins {
    public class TabComboSkin  {
        public TabComboSkin() {
        }
        /// <summary>
        /// Each read builds a new array, so a caller's changes never reach later reads.
        /// </summary>
        public string[] SkinInfo1 { get { return new string[] { "TabComboSkin", "tabcomboskin." }; } }
    }
}
