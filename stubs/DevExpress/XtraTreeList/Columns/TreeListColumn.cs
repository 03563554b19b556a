// Stand-in for the DevExpress tree list column: the key of the node values, with caption, width, visibility and display format.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        bool visible = true;
        int width = 75;

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public ColumnFormatInfo Format { get; } = new ColumnFormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        internal int SortIndex { get; set; }

        internal string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName ?? Name ?? "" : Caption;

        public int Width
        {
            get => width;
            set { width = Math.Max(value, 8); TreeList?.OnStructureChanged(); }
        }

        public bool Visible
        {
            get => visible;
            set { if (visible != value) { visible = value; TreeList?.OnStructureChanged(); } }
        }

        /// <summary>Position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visible && TreeList != null ? TreeList.VisibleColumns.IndexOf(this) : -1;
            set { SortIndex = value; Visible = value >= 0; TreeList?.OnStructureChanged(); }
        }

        /// <summary>Widens the column to its longest shown text.</summary>
        public void BestFit() => TreeList?.BestFitColumn(this);

        /// <summary>The value as text, after FormatString/Format when they are set.</summary>
        internal string FormatValue(object value)
        {
            if (value == null) return "";
            if (value is string s) return s;
            if (Format.FormatType != FormatType.None && !string.IsNullOrEmpty(Format.FormatString))
                return string.Format(Format.Format, "{0:" + Format.FormatString + "}", value);
            return Convert.ToString(value, Format.Format);
        }
    }

    public class ColumnFormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public IFormatProvider Format { get; set; }
    }

    public class TreeListOptionsColumn
    {
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            item.SortIndex = Count;
            base.InsertItem(index, item);
            treeList.OnStructureChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            treeList.OnStructureChanged();
        }
    }
}
