/*
 * Builds a window with a three-column grid filling it and a property grid docked on the right that
 * edits a footer column tied to that grid. This lets the footer's properties, such as its
 * column-name dropdown, be tried against real columns.
 */
using System;
using System.Windows.Forms;
using MyDataGridView;

namespace Example
{
    /// <summary>
    /// 示例：一个带几列的 myDataGridView，属性表格显示属于它的一个页脚列
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            myDataGridView grid = new myDataGridView();
            grid.Dock = DockStyle.Fill;
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Quantity", "数量");
            grid.Columns.Add("Price", "单价");

            DataGridViewFooterColumn footer = new DataGridViewFooterColumn();
            // Without this owner, the column-name editor has no columns to offer and returns the
            // value unchanged.
            footer.OwnerDataGridView = grid;
            PropertyGrid properties = new PropertyGrid();
            properties.Dock = DockStyle.Right;
            properties.Width = 300;
            properties.SelectedObject = footer;

            Form form = new Form();
            form.Text = "DataGridViewFooterColumn";
            form.Size = new System.Drawing.Size(700, 400);
            form.Controls.Add(grid);
            form.Controls.Add(properties);
            Application.Run(form);
        }
    }
}
