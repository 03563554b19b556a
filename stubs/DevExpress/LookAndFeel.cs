// Stand-in for DevExpress.LookAndFeel: the skin chosen for a control (no skin painting).
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null) { UseDefaultLookAndFeel = false, SkinName = "Office 2019 Colorful" };

        public UserLookAndFeel(object owner) { Owner = owner; }

        public static UserLookAndFeel Default => defaultLookAndFeel;
        public object Owner { get; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        string skinName;
        public LookAndFeelStyle Style { get => Active.style; set { style = value; OnChanged(); } }
        public string SkinName { get => Active.skinName; set { skinName = value; OnChanged(); } }
        UserLookAndFeel Active => UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel : this;

        public event EventHandler StyleChanged;

        /// <summary>
        /// paletteName is ignored in this stub, whereas DevExpress also applies the named SVG
        /// palette of the skin.
        /// </summary>
        public void SetSkinStyle(string skinName, string paletteName)
        {
            this.skinName = skinName; style = LookAndFeelStyle.Skin;
            OnChanged();
        }
        public void SetSkinStyle(string skinName) => SetSkinStyle(skinName, null);

        void OnChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
    }
}
