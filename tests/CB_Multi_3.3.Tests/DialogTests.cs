/*
 * Drives the setup dialog through its controls and checks what it stores in the settings and which
 * windows it opens. Run builds the dialog on a new STA thread, shows it modelessly, runs a test's
 * steps on it and then closes it. A 50 ms timer picks the newest form of that thread and either
 * leaves it to a test callback or records its non-public string fields and closes it. Exceptions
 * from the steps are rethrown on the test thread after the dialog thread ends. Tests then assert
 * on the recorded strings and compare the settings' recorded bytes before and after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CB_Multi_3._3.Dialogs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using KofaxExpress;
using Xunit;

namespace CB_Multi_3._3.Tests
{
    /// <summary>
    /// Tests in this collection run one after another, so the forms open at any moment belong to a
    /// single test's dialog thread.
    /// </summary>
    [CollectionDefinition("Dialogs", DisableParallelization = true)]
    public class DialogCollection { }

    /// <summary>
    /// The Setup dialog on a thread of its own; a timer hands each other window to the test, or
    /// closes it and keeps its strings (a message's text).
    /// </summary>
    [Collection("Dialogs")]
    public class DialogTests
    {
        /// <summary>
        /// Returns one entry per window the timer closed. A window for which other returns true is
        /// not recorded and stays open for the callback to handle.
        /// </summary>
        private static List<string> Run(MultiSettings settings, Action<SetupDialog> steps, Func<Form, bool> other = null)
        {
            // Filled on the dialog thread and read only after Join, so the test thread sees every
            // entry.
            var messages = new List<string>();
            // Holds a failure from steps so the dialog is still closed and the thread ends before
            // the failure is rethrown.
            Exception error = null;
            var thread = new Thread(() =>
            {
                ExportConnectorSettings.CreateInstance(ExportConnector.StringId, "123", 1);
                // A job with a single index field, "Customer", for the dialog to offer.
                var job = new Job("Invoices", new IIndexField[] { new IndexField("Customer") });
                using (var dialog = new SetupDialog(settings, new ExportConnector(), job, new Dictionary<string, string>(), new HostApplication("123")))
                using (var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true })
                {
                    // A WinForms timer ticks only while this thread pumps messages. The steps run
                    // synchronously, so ticks come from the modal loop of a window opened by a
                    // click inside steps.
                    timer.Tick += (sender, e) =>
                    {
                        // Application.OpenForms lists forms in the order they opened, and
                        // InvokeRequired is false only for forms of this thread. The dialog is
                        // always among them, so Last always finds one.
                        var form = Application.OpenForms.Cast<Form>().Last(f => !f.InvokeRequired);
                        // When the newest form is the dialog itself, no other window is open; a
                        // form the callback claims is left alone.
                        if (form == dialog || (other != null && other(form)))
                            return;
                        // GetFields on the form's own type returns its non-public instance fields;
                        // OfType drops null and non-string values. A form holding a caption and a
                        // text would give "caption|text".
                        messages.Add(string.Join("|", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(form)).OfType<string>()));
                        // Closing the form ends its modal loop, so the click in steps that opened
                        // it can return.
                        form.Close();
                    };
                    // Show is modeless and returns at once, so steps runs next on this same
                    // thread.
                    dialog.Show();
                    try { steps(dialog); }
                    catch (Exception e) { error = e; }
                    // Runs whether or not steps threw; the using blocks then dispose the dialog
                    // and stop the timer.
                    dialog.Close();
                }
            });
            // WinForms controls need a single-threaded apartment, which the test runner's thread
            // may not have.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // ExceptionDispatchInfo keeps the original stack trace, so a failed assertion points
            // into the steps.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return messages;
        }

        /// <summary>
        /// Searches nested controls too. Single throws if no control or several controls have the
        /// name, and the cast throws on a different control type.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// PerformClick runs the button's handlers synchronously, so any window they open modally
        /// is handled by the timer before this returns.
        /// </summary>
        private static void Click(Control form, string name) => Find<Button>(form, name).PerformClick();

        [Fact]
        public void OkWithAMalformedPageListKeepsTheDialogOpen()
        {
            var settings = HostRun.Settings(false, HostRun.Stream("out"));
            // Record gives the settings as bytes; the same bytes afterwards show that nothing was
            // written.
            var before = SettingsTests.Record(settings);
            var messages = Run(settings, dialog =>
            {
                var images = Find<TextBox>(dialog, "txtImages");
                // The empty entry between the commas makes the list invalid.
                images.Text = "1,,3";
                Click(dialog, "btnOK");
                Assert.True(dialog.Visible);
                // Focus moves to the field that failed.
                Assert.Same(images, dialog.ActiveControl);
            });
            // Single fails unless exactly one window was closed during the run.
            Assert.Contains("Invalid list of numbers: \"1,,3\".", Assert.Single(messages));
            Assert.Equal(before, SettingsTests.Record(settings));
        }

        [Fact]
        public void OkWithTheMinimumWidthNotBelowTheMaximumSaysSo()
        {
            var messages = Run(HostRun.Settings(false, HostRun.Stream("out")), dialog =>
            {
                Find<CheckBox>(dialog, "chkOfSize").Checked = true;
                // Setting the minimum equal to the maximum is refused, since the minimum must be
                // strictly smaller.
                Find<NumericUpDown>(dialog, "txtWidthMin").Value = Find<NumericUpDown>(dialog, "txtWidthMax").Value;
                Click(dialog, "btnOK");
                Assert.Same(Find<Control>(dialog, "txtWidthMin"), dialog.ActiveControl);
            });
            Assert.Contains("The minimum width must be smaller than the maximum width.", Assert.Single(messages));
        }

        [Fact]
        public void CopyThenPasteMovesAStreamToAnotherSlot()
        {
            var settings = HostRun.Settings(false, HostRun.Stream("out"));
            Run(settings, dialog =>
            {
                // The popup menu is only reachable through the dialog's private field.
                var menu = (PopupMenu)typeof(SetupDialog).GetField("popupMenuSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // Menu items are found by their exact text.
                Func<string, ToolStripItem> item = text => menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
                // The edit goes to the stream selected when the dialog opens, which must be slot 0
                // for the checks below.
                Find<TextBox>(dialog, "txtImages").Text = "2-3";
                Click(dialog, "btnSettings");
                item("Copy stream").PerformClick();
                // Switches to the fifth slot before pasting.
                Find<ComboBox>(dialog, "lstCurrent").SelectedIndex = 4;
                Click(dialog, "btnSettings");
                // Paste is enabled only because a stream was copied before.
                Assert.True(item("Paste stream").Enabled);
                item("Paste stream").PerformClick();
                Click(dialog, "btnOK");
            });
            Assert.Equal("2-3", settings.Connector[4].ImageList);
            // Slot 4 is put back to a disabled default stream. The whole record must then equal
            // fresh settings that hold only slot 0, so no other slot or setting changed.
            settings.Connector[4] = new KonnectorSettings(new Connector(HostRun.FileExportId), false);
            Assert.Equal(SettingsTests.Record(HostRun.Settings(false, settings.Connector[0])), SettingsTests.Record(settings));
        }

        [Fact]
        public void CancelAfterEditingTwoSlotsLeavesTheSettings()
        {
            var settings = HostRun.Settings(true, HostRun.Stream("out"), HostRun.Stream("other"));
            var before = SettingsTests.Record(settings);
            Run(settings, dialog =>
            {
                var current = Find<ComboBox>(dialog, "lstCurrent");
                // Slot 0 is edited first, then the selection moves away from it.
                Find<TextBox>(dialog, "txtDocuments").Text = "1";
                Find<RadioGroup>(dialog, "radDocuments").SelectedIndex = 1;
                current.SelectedIndex = 2;
                Find<CheckBox>(dialog, "chkEnabled").Checked = true;
                // Once slot index 2 is enabled, its list entry shows its number, 3, followed by a
                // star.
                Assert.Equal("3 *", current.Items[2]);
                current.SelectedIndex = 1;
                Find<CheckBox>(dialog, "chkResolution").Checked = true;
                current.SelectedIndex = 0;
                // Edits to a slot survive switching to other slots and back within the dialog.
                Assert.Equal("1", Find<TextBox>(dialog, "txtDocuments").Text);
                Click(dialog, "btnCancel");
            });
            // Cancel discards the edits of all three slots, so the recorded bytes are unchanged.
            Assert.Equal(before, SettingsTests.Record(settings));
        }

        [Fact]
        public void AResolutionThatIsNoNumberKeepsTheStoredOneWhenTheStreamChanges()
        {
            var settings = HostRun.Settings(false, HostRun.Stream("out"));
            Run(settings, dialog =>
            {
                var current = Find<ComboBox>(dialog, "lstCurrent");
                Find<CheckBox>(dialog, "chkResolution").Checked = true;
                // "abc" is not a number, so it cannot be taken as a resolution.
                Find<ComboBox>(dialog, "lstResolution").Text = "abc";
                current.SelectedIndex = 1;
                current.SelectedIndex = 0;
                // Returning to the slot shows the stored resolution, 200, instead of the typed
                // text.
                Assert.Equal("200", Find<ComboBox>(dialog, "lstResolution").Text);
                Click(dialog, "btnOK");
            });
            Assert.True(settings.Connector[0].OfResolution);
            Assert.Equal(200, settings.Connector[0].Resolution);
        }

        [Fact]
        public void ANestedMultiExportInheritsTheProgressAndItsSetupStays()
        {
            var settings = HostRun.Settings(false, HostRun.Stream("out"));
            settings.ProgressSettings.Enabled = true;
            Run(settings, dialog =>
            {
                var names = Find<ComboBox>(dialog, "lstConnector").Items.Cast<object>().Select(i => i.ToString()).ToList();
                // The connector list is in alphabetical order.
                Assert.Equal(names.OrderBy(n => n), names);
                Find<ComboBox>(dialog, "lstConnector").SelectedIndex = names.IndexOf("Multi Export");
                // Opens the chosen connector's own setup, a second SetupDialog, modally; the
                // callback below handles it.
                Click(dialog, "btnConnectorSetup");
                Click(dialog, "btnOK");
            }, form =>
            {
                // Only the nested SetupDialog is claimed. The main dialog is filtered out by Run
                // before this is called.
                if (!(form is SetupDialog))
                    return false;
                Find<CheckBox>(form, "chkUseList").Checked = true;
                // BeginInvoke queues the click so it runs in the nested dialog's modal loop after
                // the tick returns, not inside the tick handler.
                form.BeginInvoke((Action)(() => Click(form, "btnOK")));
                return true;
            });
            // The nested setup is stored in slot 0's connector settings, keyed by the connector's
            // id.
            var nested = SettingsTests.Load(settings.Connector[0].Connector.ConnectorSettings[new ExportConnector().Id]);
            Assert.True(nested.UseList && nested.ProgressSettings.Enabled);
        }

        [Fact]
        public void ActivationIsRefusedAndNothingIsStored()
        {
            // Counts how many times the activation window appeared.
            var shown = 0;
            var messages = Run(HostRun.Settings(false), dialog =>
            {
                // The title holds the assembly version and ends in "Demonstration mode" before any
                // activation.
                Assert.Equal("Multi Export - " + typeof(ExportConnector).Assembly.GetName().Version + " - Setup - Demonstration mode", dialog.Text);
                var activate = Find<Button>(dialog, "btnActivate");
                Assert.True(activate.Visible && activate.Enabled);
                Click(dialog, "btnActivate");
            }, form =>
            {
                if (!(form is ActivationDialog activation))
                    return false;
                if (shown++ == 0)
                {
                    activation.ActivationCode = "AAAA-BBBB";
                    activation.BeginInvoke((Action)(() => Click(activation, "btnOK")));
                }
                else
                    activation.Close();
                return true;
            });
            // The only recorded window is the refusal message.
            Assert.Contains("The activation code was refused.", Assert.Single(messages));
            Assert.Equal(2, shown);
            // Creating the instance again reads back what was stored; the code must still be
            // empty.
            ExportConnectorSettings.CreateInstance(ExportConnector.StringId, "123", 1);
            Assert.Equal("", ExportConnectorSettings.Instance.ActivationCode);
        }
    }
}
