/*
 * Builds a fixed-size settings dialog in code, with one combo for the popup's corner and five spin
 * editors for four margins and the number of lines. The constructor copies the current
 * ProgressSettings values into the editors, clamping each one into its editor's range. Only the OK
 * click handler writes back to that same settings object; Cancel leaves it untouched. Both buttons
 * carry a DialogResult, so either one closes the dialog without further code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using GALRANIA.Common;

namespace CB_Multi_3._3.Dialogs
{
    /// <summary>
    /// Edits where the progress popup shows and how many lines it lists. OK writes the values into
    /// the settings; Cancel leaves them as they were.
    /// </summary>
    public class ProgressSetupDialog : XtraForm
    {
        private readonly ProgressSettings m_Settings;
        private readonly ComboBoxEdit lstLocation = new ComboBoxEdit();
        // the top, left, bottom and right margins, then the line count
        private readonly SpinEdit[] txtValues = { new SpinEdit(), new SpinEdit(), new SpinEdit(), new SpinEdit(), new SpinEdit() };

        public ProgressSetupDialog(ProgressSettings settings)
        {
            m_Settings = settings;
            Text = "Progress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            IconOptions.ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(262, 234);

            lstLocation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstLocation.Properties.Items.AddRange(new[] { "Top left", "Top right", "Bottom left", "Bottom right" });
            // The item order above must follow the PopupLocation enum order, because the enum
            // value is used directly as the list index and cast back in btnOK_Click.
            lstLocation.SelectedIndex = (int)settings.Location;
            AddRow(0, "Location:", lstLocation);
            var captions = new[] { "Top margin:", "Left margin:", "Bottom margin:", "Right margin:", "Lines shown:" };
            var values = new[] { settings.TopMargin, settings.LeftMargin, settings.BottomMargin, settings.RightMargin, settings.MaxLines };
            for (var i = 0; i < txtValues.Length; i++)
            {
                // The margins accept 0 to 2000 pixels and the line count accepts 1 to 100, so the
                // popup always lists at least one line.
                var minimum = i < 4 ? 0 : 1;
                var maximum = i < 4 ? 2000 : 100;
                txtValues[i].Properties.IsFloatValue = false;
                txtValues[i].Properties.MinValue = minimum;
                txtValues[i].Properties.MaxValue = maximum;
                // The stored value is clamped before it is assigned, so an out-of-range stored
                // margin such as 5000 shows as 2000.
                txtValues[i].Value = Math.Max(minimum, Math.Min(maximum, values[i]));
                AddRow(i + 1, captions[i], txtValues[i]);
            }

            var btnOK = new SimpleButton { Text = "OK", Location = new Point(70, 199), Size = new Size(86, 23), DialogResult = DialogResult.OK };
            var btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(164, 199), Size = new Size(86, 23), DialogResult = DialogResult.Cancel };
            // The handler runs first, and then the button's DialogResult closes the form with OK.
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(int row, string caption, Control editor)
        {
            // Rows sit 30 pixels apart, and each label is 3 pixels below its editor so their text
            // lines up; row 5 ends above the buttons at 199.
            Controls.Add(new LabelControl { Text = caption, Location = new Point(12, 15 + 30 * row) });
            editor.Location = new Point(120, 12 + 30 * row);
            editor.Size = new Size(130, 20);
            editor.TabIndex = row;
            Controls.Add(editor);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // IsFloatValue is false, so the int cast drops no fraction.
            var values = txtValues.Select(spin => (int)spin.Value).ToArray();
            m_Settings.Location = (ProgressSettings.PopupLocation)lstLocation.SelectedIndex;
            m_Settings.TopMargin = values[0];
            m_Settings.LeftMargin = values[1];
            m_Settings.BottomMargin = values[2];
            m_Settings.RightMargin = values[3];
            m_Settings.MaxLines = values[4];
        }
    }
}
