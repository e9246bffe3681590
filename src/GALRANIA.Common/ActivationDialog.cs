using System;

using DevExpress.XtraEditors;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    public class ActivationDialog : XtraForm
    {
        public ActivationDialog(IApplication licenseData) { throw new NotImplementedException("see issue [dialog]"); }
        public string ActivationCode { get; set; }
    }
}
