using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// The progress popup of a release: one top-most window in a corner of the primary screen's
    /// working area, listing the latest lines. It runs on a thread of its own, so it paints while
    /// the release works.
    /// </summary>
    public static class ExportProgress
    {
        private static readonly List<string> s_Lines = new List<string>();
        private static PopupForm s_Form;

        /// <summary>
        /// Adds the lines of text (separated by "\n") and shows the latest ones, placed as cmdLine
        /// (ProgressSettings.CmdLine) says.
        /// </summary>
        public static void Show(string cmdLine, string text)
        {
            var args = cmdLine.Split(' ');
            var location = (ProgressSettings.PopupLocation)Enum.Parse(typeof(ProgressSettings.PopupLocation), args[0]);
            var margins = args.Skip(1).Select(int.Parse).ToArray();
            s_Lines.AddRange(text.Split('\n').Select(line => line.TrimEnd('\r')));
            s_Lines.RemoveRange(0, Math.Max(0, s_Lines.Count - Math.Max(1, margins[4])));
            var lines = string.Join(Environment.NewLine, s_Lines);

            var popup = s_Form;
            if (popup != null && !popup.IsDisposed)
            {
                popup.Invoke((Action)(() => popup.Place(location, margins, lines)));
                return;
            }
            // the first Show waits until the popup's own thread has shown it (or failed to)
            var shown = new ManualResetEvent(false);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var form = new PopupForm();
                    form.Place(location, margins, lines);
                    form.Load += (sender, e) => shown.Set();
                    s_Form = form;
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    error = e;
                    shown.Set();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
            if (error != null)
                throw error;
        }

        /// <summary>
        /// Closes the popup and forgets its lines.
        /// </summary>
        public static void Close()
        {
            s_Lines.Clear();
            var popup = s_Form;
            s_Form = null;
            if (popup != null && !popup.IsDisposed)
                popup.Invoke((Action)popup.Close);
        }

        private class PopupForm : Form
        {
            internal PopupForm()
            {
                Name = "ExportProgress";
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.ControlDarkDark;
                Padding = new Padding(1);
                Controls.Add(new Label { Dock = DockStyle.Fill, AutoEllipsis = true, Padding = new Padding(6, 4, 6, 4), BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText });
            }

            protected override bool ShowWithoutActivation => true;

            // WS_EX_NOACTIVATE, WS_EX_TOOLWINDOW: a click does not activate it; no task switcher
            protected override CreateParams CreateParams
            {
                get { var parameters = base.CreateParams; parameters.ExStyle |= 0x08000080; return parameters; }
            }

            /// <summary>
            /// Shows the lines, sized to fit (at least 300 pixels wide), at the margins (top, left,
            /// bottom, right) from the corner's edges.
            /// </summary>
            internal void Place(ProgressSettings.PopupLocation location, int[] margins, string lines)
            {
                Controls[0].Text = lines;
                var area = Screen.PrimaryScreen.WorkingArea;
                var size = Controls[0].GetPreferredSize(Size.Empty) + Padding.Size;
                ClientSize = new Size(Math.Min(Math.Max(size.Width, 300), area.Width - margins[1] - margins[3]), Math.Min(size.Height, area.Height - margins[0] - margins[2]));
                var left = location == ProgressSettings.PopupLocation.TopLeft || location == ProgressSettings.PopupLocation.BottomLeft;
                var top = location <= ProgressSettings.PopupLocation.TopRight;
                Location = new Point(left ? area.Left + margins[1] : area.Right - margins[3] - Width, top ? area.Top + margins[0] : area.Bottom - margins[2] - Height);
            }
        }
    }
}
