using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
    /// <summary>
    /// A Yes/No question in the host's look.
    /// </summary>
    public static class SupraMessageBox
    {
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption)
        {
            return XtraMessageBox.Show(lookAndFeel, text, caption, MessageBoxButtons.YesNo);
        }
    }
}
