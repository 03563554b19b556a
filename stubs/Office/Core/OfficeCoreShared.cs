// Stand-in for the Office core interop types that 007 uses (compiled into Valmeria.SharedAddIn, as embedded interop types are).
namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }

    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionRight = 2
    }

    public enum MsoCTPDockPositionRestrict
    {
        msoCTPDockPositionRestrictNoHorizontal = 2
    }
}
