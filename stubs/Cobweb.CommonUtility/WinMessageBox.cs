// Stand-in for the maker's Cobweb.CommonUtility library, which can't be had: only the member
// that CobwebInstaller calls, showing a plain WinForms error message box.
using System.Windows.Forms;

namespace Cobweb.CommonUtility.UI
{
    /// <summary>
    /// 消息框
    /// </summary>
    public class WinMessageBox
    {
        /// <summary>
        /// 显示错误消息框
        /// </summary>
        /// <param name="message"></param>
        public static void ShowErrorMessageBox(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
