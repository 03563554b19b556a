/*
 * A component whose constructor registers the assemblies holding the NPCustomSkin and ZalroLio
 * skins with the DevExpress skin manager, so those skins can then be found by name.
 */
using System.ComponentModel;
using System.Reflection;
using DevExpress.Skins;
using DevExpress.UserSkins;

namespace PowerPointAddIn
{
    // Link: https://docs.devexpress.com/WindowsForms/405314/custom-skins/create-a-skin-assembly/register-a-skin-assembly-programmatically
    public class NPCustomSkinManager : Component
    {
        public NPCustomSkinManager()
        {
            SkinManager.Default.RegisterAssembly(typeof(NPCustomSkin).Assembly);
            SkinManager.Default.RegisterAssembly(typeof(ZalroLio).Assembly);
        }
    }
}
