/*
 * Offers the owning grid's column names as a dropdown for a footer column's property. GetEditStyle
 * reports a dropdown; EditValue then fills a list box, shows it through the editor service and
 * returns the chosen name.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MyDataGridView
{
    /// <summary>
    /// 页脚列的列名编辑器：下拉列出所属表格的列名，选中的列名即为新值
    /// </summary>
    public class FooterColumnEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            DataGridViewFooterColumn footer = context == null ? null : context.Instance as DataGridViewFooterColumn;
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // With no footer, owner grid or editor service there is nothing to list, so the value
            // stays as it was.
            if (footer == null || footer.OwnerDataGridView == null || service == null)
            {
                return value;
            }
            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            foreach (DataGridViewColumn column in footer.OwnerDataGridView.Columns)
            {
                list.Items.Add(column.Name);
            }
            list.SelectedItem = value;
            list.Click += delegate { service.CloseDropDown(); };
            service.DropDownControl(list);
            // If nothing is selected when the dropdown closes, the old value is kept.
            return list.SelectedItem ?? value;
        }
    }
}
