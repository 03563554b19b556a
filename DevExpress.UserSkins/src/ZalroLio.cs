namespace DevExpress.UserSkins {
    public class ZalroLio {
        public ZalroLio() {
        }
        /// <summary>
        /// Each get builds a new two-element array, so changing it affects no other caller.
        /// </summary>
        public string[] SkinInfo1 {
            get {
                var arr = new string[2];
                arr[0] = "ZalroLio";
                // The trailing period is part of the stored value.
                arr[1] = "zalrolio.";
                return arr;
            }
        }
    }
}
