using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    /// <summary>
    /// Asks for the activation code and has the licence server check it. A refused code shows a
    /// message and keeps the dialog open with nothing stored; Cancel closes it.
    /// </summary>
    public class ActivationDialog : XtraForm
    {
        private readonly TextEdit txtCode = new TextEdit { Name = "txtCode", Location = new Point(12, 34), Size = new Size(336, 20) };

        public ActivationDialog(IApplication licenseData)
        {
            Text = "Activation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            IconOptions.ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 102);

            var lblCode = new LabelControl { Name = "lblCode", Location = new Point(12, 12), Text = "Activation code for Express serial number " + licenseData.SerialNumber + ":" };
            var btnOK = new SimpleButton { Name = "btnOK", Text = "OK", Location = new Point(168, 67), Size = new Size(86, 23) };
            var btnCancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", Location = new Point(262, 67), Size = new Size(86, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lblCode, txtCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string ActivationCode
        {
            get { return txtCode.Text.Trim(); }
            set { txtCode.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Activate stores the code only when the server accepts it; otherwise the dialog stays
            // open on the code so it can be corrected.
            try
            {
                if (ExportConnectorSettings.Instance.Activate(ActivationCode))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                XtraMessageBox.Show("The activation code was refused.", Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
            txtCode.Focus();
        }
    }
}
