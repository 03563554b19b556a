// Stand-in for DevExpress.XtraTreeList.Data: the declared type of an unbound column.
namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, String }
}
