/*
 * Registers the skin assemblies that hold NPCustomSkin, ZalroLio, NPRefreshButtonSkin and
 * TabComboSkin with the DevExpress default SkinManager whenever an instance is constructed.
 */
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.UserSkins;

namespace Valmeria.SharedAddIn {

    public class NPCustomSkinManager : Component {
        public NPCustomSkinManager() {
            SkinManager.Default.RegisterAssembly(typeof(NPCustomSkin).Assembly);
            SkinManager.Default.RegisterAssembly(typeof(ZalroLio).Assembly);
            SkinManager.Default.RegisterAssembly(typeof(NPRefreshButtonSkin).Assembly);
            SkinManager.Default.RegisterAssembly(typeof(TabComboSkin).Assembly);
        }
    }
}
