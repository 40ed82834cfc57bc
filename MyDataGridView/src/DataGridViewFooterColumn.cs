/*
 * Describes one footer column of a myDataGridView: the statistic to show, the column it applies
 * to, its display text and the grid that owns it. Each setting is a plain read-write property over
 * a private field, with no validation, change notification or recalculation. The attributes group
 * these properties in a property grid, and ColumnName is edited there through FooterColumnEditor.
 */
namespace MyDataGridView
{
    /// <summary>
    /// 数据表格的页脚列
    /// </summary>
    public class DataGridViewFooterColumn
    {
        /// <summary>
        /// 统计类别
        /// </summary>
        private StatisticsTypes statisticsType;
        /// <summary>
        /// 列名
        /// </summary>
        private string columnName;
        /// <summary>
        /// 显示的文本
        /// </summary>
        private string text;
        /// <summary>
        /// 列尾DataGridView控件
        /// </summary>
        private myDataGridView ownerDataGridView;
        /// <summary>
        /// 统计类别
        /// </summary>
        [global::System.ComponentModel.Category("统计类别")]
        public StatisticsTypes StatisticsType
        {
            get
            {
                return statisticsType;
            }
            set
            {
                // Only stores the value; nothing in this class recomputes or repaints the footer
                // when the statistic type changes.
                statisticsType = value;
            }
        }
        /// <summary>
        /// 列名
        /// </summary>
        [global::System.ComponentModel.Category("列名")]
        [global::System.ComponentModel.Editor(typeof(FooterColumnEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.ComponentModel.Browsable(true)]
        public string ColumnName
        {
            get
            {
                return columnName;
            }
            // The field stays null until assigned, while the designer treats an empty string as
            // the default for this property.
            set
            {
                columnName = value;
            }
        }
        /// <summary>
        /// 显示的文本
        /// </summary>
        [global::System.ComponentModel.Category("显示的文本")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                // Stored as given, null included; this class does not format it or combine it with
                // any computed statistic.
                text = value;
            }
        }
        /// <summary>
        /// 列尾DataGridView控件
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.Category(" DataGridView")]
        public myDataGridView OwnerDataGridView
        {
            get
            {
                return ownerDataGridView;
            }
            set
            {
                // Only records the reference and makes no call on the grid, so setting it alone
                // does not attach this column to that grid.
                ownerDataGridView = value;
            }
        }
    }
}
