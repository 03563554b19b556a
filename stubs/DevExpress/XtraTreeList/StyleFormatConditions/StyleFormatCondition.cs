// Stand-in for DevExpress.XtraTreeList.StyleFormatConditions (named only in a using): a conditional appearance of a column.
namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class StyleFormatCondition { }
}
