using System.Windows.Forms;
using System.Resources;

namespace fenlaTia {
    /// <summary>
    /// 显示主界面
    /// </summary>
    public delegate void ShowHandler();
}
