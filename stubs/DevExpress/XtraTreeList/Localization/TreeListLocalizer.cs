// Stand-in for DevExpress.XtraTreeList.Localization: captions of the tree list's own texts.
namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { }

    public class TreeListLocalizer
    {
        public static TreeListLocalizer Active { get; } = new TreeListLocalizer();

        /// <summary>The tree list here adds no built-in menu items, so a text is known only by its id.</summary>
        public virtual string GetLocalizedString(TreeListStringId id) => "TreeListStringId." + (int)id;
    }
}
