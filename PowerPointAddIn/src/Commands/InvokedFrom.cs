/*
 * Two places a command can start from; NodeActionMenu is default.
 */
namespace PowerPointAddIn.Commands {
    internal enum InvokedFrom {
        NodeActionMenu,
        RibbonOrContextMenu
    }
}
