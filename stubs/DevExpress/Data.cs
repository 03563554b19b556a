// Stand-in for DevExpress.Data filtering criteria and mask types named by the code.
using System;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// This stub has only the comparison members, while DevExpress's BinaryOperatorType also has
    /// bitwise and arithmetic operators such as Plus and Multiply.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }

    public abstract class CriteriaOperator { }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { LeftOperand = left; RightOperand = right; OperatorType = type; }
        public BinaryOperator(string propertyName, object value) : this(new OperandProperty(propertyName), new OperandValue(value), BinaryOperatorType.Equal) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Named only in MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager)).</summary>
    public class NumericMaskManager { }
}
