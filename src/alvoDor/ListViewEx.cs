using System.Windows.Forms;

namespace alvoDor
{
    /// <summary>
    /// 结果窗口的文件列表.
    /// </summary>
    public class ListViewEx : ListView
    {
    }
}
