using System;

using DevExpress.XtraEditors;

using GALRANIA.Common;

namespace CB_Multi_3._3.Dialogs
{
    public class ProgressSetupDialog : XtraForm
    {
        public ProgressSetupDialog(ProgressSettings settings) { throw new NotImplementedException("see issue [descriptions]"); }
    }
}
