/*
 * Wraps a command in a new button added to a popup menu, giving it an id one above the menu's
 * current largest link id and tagging it with the command.
 */
using System.Linq;
using DevExpress.XtraBars;

namespace PowerPointAddIn
{
    class ActionMenuItem
    {
        public BarButtonItem BarItem { get; private set; }

        public Commands.CommandBase Command { get; }
        
        private ActionMenuItem(PopupMenu menu, Commands.CommandBase command)
        {
            // DefaultIfEmpty turns an empty menu into a single 0, so the first button gets id 1
            // rather than Max throwing on an empty sequence.
            var maxId = menu.ItemLinks.Select(item => item.ItemId).DefaultIfEmpty().Max();
            BarItem = new BarButtonItem(menu.Manager, command.DefaultCaption) { Id = maxId + 1 };
            BarItem.Tag = command;
            Command = command;
            menu.AddItem(BarItem);
        }

        public static ActionMenuItem Create(PopupMenu menu, Commands.CommandBase command)
        {
            return new ActionMenuItem(menu, command);
        }
    }
}
