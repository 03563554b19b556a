// Stand-in for the VSTO custom task pane types (Microsoft.Office.Tools), implemented by the host stand-in.
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public interface CustomTaskPane
    {
        UserControl Control { get; }

        MsoCTPDockPosition DockPosition { get; set; }

        MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        bool Visible { get; set; }

        int Width { get; set; }

        event EventHandler VisibleChanged;
    }

    public interface CustomTaskPaneCollection
    {
        CustomTaskPane Add(UserControl control, string title, object window);

        bool Remove(CustomTaskPane customTaskPane);
    }
}
