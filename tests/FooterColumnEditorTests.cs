/*
 * Checks the footer column's column-name editor without a visible property grid. A fake site plays
 * both the descriptor context and the editor service, records the names the editor drops down and
 * selects the chosen one. The test then writes the editor's result back through the property
 * descriptor.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MyDataGridView;
using Xunit;

namespace Tests
{
    public class FooterColumnEditorTests
    {
        // Plays the property grid: hands the edited footer column to the editor, and picks a name
        // from the list the editor drops down.
        class PropertyGridSite : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            public object Instance { get; set; }
            public string Pick;
            public string[] Offered;
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
            /// <summary>
            /// Only the editor service is served, and by this same object, so EditValue's dropdown
            /// calls land in DropDownControl.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
            /// <summary>
            /// Returns at once instead of waiting for a click, so EditValue reads the selection set
            /// here.
            /// </summary>
            public void DropDownControl(Control control)
            {
                ListBox list = (ListBox)control;
                Offered = list.Items.Cast<string>().ToArray();
                list.SelectedItem = Pick;
            }
        }

        [Fact]
        public void ColumnNameEditorOffersTheOwnerGridsColumnsAndReturnsThePick()
        {
            myDataGridView grid = new myDataGridView();
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Quantity", "数量");
            DataGridViewFooterColumn footer = new DataGridViewFooterColumn();
            footer.OwnerDataGridView = grid;
            PropertyGridSite site = new PropertyGridSite { Instance = footer, Pick = "Quantity" };
            PropertyDescriptor columnName = TypeDescriptor.GetProperties(footer)["ColumnName"];
            // The editor is taken from the property's attributes, so this also checks that
            // ColumnName is tied to FooterColumnEditor; the test fails otherwise.
            FooterColumnEditor editor = (FooterColumnEditor)columnName.GetEditor(typeof(System.Drawing.Design.UITypeEditor));

            columnName.SetValue(footer, editor.EditValue(site, site, footer.ColumnName));

            Assert.Equal(new[] { "Name", "Quantity" }, site.Offered);
            Assert.Equal("Quantity", footer.ColumnName);
        }
    }
}
