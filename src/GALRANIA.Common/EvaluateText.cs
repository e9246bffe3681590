using System;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
    public static class EvaluateText
    {
        public static void UpdateText(TextEdit text, BarItem item) { throw new NotImplementedException("see issue [descriptions]"); }
    }
}
