using System.Windows.Forms;

namespace MyDataGridView
{
    /// <summary>
    /// 带页脚列的数据表格
    /// </summary>
    public class myDataGridView : DataGridView
    {
    }
}
