using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
    public static class EvaluateText
    {
        /// <summary>
        /// Puts the placeholder of the clicked menu item (its Tag) into the text at the caret,
        /// replacing the selection.
        /// </summary>
        public static void UpdateText(TextEdit text, BarItem item)
        {
            text.SelectedText = (string)item.Tag;
            text.Focus();
        }
    }
}
