using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Xunit;

namespace CB_Multi_3._3.Tests
{
    [Collection("TempDirectory")]
    public class DescriptionTests
    {
        private static readonly DateTime Date = new DateTime(2026, 12, 13, 11, 4, 13);
        private static readonly List<string> Fields = new List<string> { "ACME", "42" };
        private static EvaluateDescriptionDocument Document => EvaluateDescriptionDocument.Instance;

        private static string Evaluate(string stored) => Document.Evaluate(stored, "Batch001", 13, Date, 5, 2, Fields);

        [Fact]
        public void EveryPlaceholderEvaluates()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("Batch001|13.12.2026|11:04:13|13|5|2|ACME|42|\"", Evaluate(Document.Normalize("{BatchName}|{Date}|{Time}|{DocumentCount}|{DocumentNumber}|{PageCount}|{Index1}|{Index2}|\"")));
                Assert.Equal("Batch001 13.12.2026 11:04:13 42\"", EvaluateDescriptionBatch.Instance.Evaluate("<BatchName>\" \"<Date>\" \"<Time>\" \"<Index2><Quote>", "Batch001", Date, Fields));
                Assert.Equal("", Evaluate(""));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnknownPlaceholderOrMalformedTextThrows()
        {
            foreach (var stored in new[] { "<Foo>", "<Index3>", "<Index0>", "\"open", "<Date", "plain", "\"a\" <Date>" })
                Assert.Throws<FormatException>(() => Evaluate(stored));
            Assert.Throws<FormatException>(() => EvaluateDescriptionBatch.Instance.Evaluate("<PageCount>", "Batch001", Date, Fields));
        }

        [Fact]
        public void DescriptionUpgradedByConvertEvaluatesToItsOriginalText()
        {
            var convert = typeof(KonnectorSettings).GetMethod("Convert", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var text in new[] { "ab\"c", "", "\"", "<BatchName> {Date} \"\" x" })
                Assert.Equal(text, Evaluate((string)convert.Invoke(new KonnectorSettings(), new object[] { text })));
        }

        [Fact]
        public void LocalizeThenNormalizeGivesTheStoredTextBack()
        {
            foreach (var stored in new[] { "", "\"Scan \"<BatchName>\" of \"<Date>", "<Quote>\"a{ b}c\"<Index2><Quote><Foo>", "\"50% <done>\"" })
                Assert.Equal(stored, Document.Normalize(Document.Localize(stored)));
            Assert.Equal("Scan \"{BatchName}\" {", Document.Localize(Document.Normalize("Scan \"{BatchName}\" {")));
            // unreadable, or not shown the way it reads: kept as it is
            foreach (var stored in new[] { "\"open", "<Date", "\"{Date}\"" })
                Assert.Equal(stored, Document.Localize(stored));
        }

        [Fact]
        public void MenuItemPutsItsPlaceholderAtTheCaret()
        {
            using (var menu = new PopupMenu())
            using (var text = new TextEdit { Text = "Doc  of 9" })
            {
                ItemClickEventHandler handler = (sender, e) => EvaluateText.UpdateText(text, e.Item);
                Document.UpdateMenu(menu, handler, new List<string> { "Old" });
                Document.UpdateMenu(menu, handler, new List<string> { "Customer" });
                Assert.Equal(new[] { "Batch name", "Date", "Time", "Document count", "Document number", "Page count", "Customer" }, menu.ItemLinks.Select(link => link.Item.Caption));
                text.Select(4, 0);
                menu.ItemLinks[4].Item.PerformClick();
                text.Select(text.Text.Length - 1, 1);
                menu.ItemLinks[6].Item.PerformClick();
                Assert.Equal("Doc {DocumentNumber} of {Index1}", text.Text);
            }
        }

        [Fact]
        public void ProgressSettingsStringRoundTrips()
        {
            var settings = new ProgressSettings { Enabled = true, Location = ProgressSettings.PopupLocation.TopLeft, TopMargin = 1, LeftMargin = 2, BottomMargin = 3, RightMargin = 4, MaxLines = 5 };
            var copy = new ProgressSettings { Settings = settings.Settings };
            copy.Settings = null;
            Assert.Equal(new object[] { true, ProgressSettings.PopupLocation.TopLeft, 1, 2, 3, 4, 5 },
                new object[] { copy.Enabled, copy.Location, copy.TopMargin, copy.LeftMargin, copy.BottomMargin, copy.RightMargin, copy.MaxLines });
        }

        [Fact]
        public void AFailedReleaseLeavesTheLatestProgressLinesInOrder()
        {
            var stream = HostRun.Stream(HostRun.Folder());
            stream.Description = "\"One \"<DocumentNumber>";
            var probe = Probe.Stream("P", true);
            probe.Description = "\"Two\"";
            var settings = HostRun.Settings(true, stream, probe);
            settings.ProgressSettings = new ProgressSettings { Enabled = true, MaxLines = 3 };
            try
            {
                Assert.Equal(1, HostRun.Release(settings, HostRun.Batch("B7", new[] { 1 })));
                var popup = Application.OpenForms.Cast<Form>().Single(form => form.Name == "ExportProgress");
                Assert.True(popup.TopMost);
                Assert.Equal(new[] { "1 One 1", "Job - B7", "2 Two" }, popup.Controls[0].Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
            finally
            {
                ExportProgress.Close();
            }
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.Name == "ExportProgress");
        }
    }
}
