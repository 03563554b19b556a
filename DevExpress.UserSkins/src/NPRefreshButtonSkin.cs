namespace DevExpress.UserSkins {
    public class NPRefreshButtonSkin {
        public NPRefreshButtonSkin() { }
        /// <summary>
        /// Returns a new two-element array on every read: the name, then its lowercase form ending
        /// in a dot.
        /// </summary>
        public string[] SkinInfo1 { get { string[] str; str = new string[2]; str.SetValue("NPRefreshButtonSkin", 0); str.SetValue("nprefreshbuttonskin.", 1); return str; } }
    }
}
