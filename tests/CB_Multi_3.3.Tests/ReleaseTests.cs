/*
 * Runs whole batch releases through HostRun.Release and checks the files each stream's file
 * connector writes. The tests cover writing every document to several streams, choosing documents
 * and pages by list or index field, choosing streams per document from an index field, the batch
 * limits of demonstration mode, and the order of connector calls when one stream fails. Probe is a
 * connector that records each call in a static list, so a test can compare the exact sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Kofax.Eclipse.Base;
using Xunit;

namespace CB_Multi_3._3.Tests
{
    /// <summary>
    /// Releases "Document by document" through the stand-in host, in demonstration mode since the
    /// licence server refuses.
    /// </summary>
    [Collection("TempDirectory")]
    public class ReleaseTests
    {
        /// <summary>
        /// Applies the test's changes to a file-export stream before it goes into the settings.
        /// </summary>
        private static KonnectorSettings Stream(string destination, Action<KonnectorSettings> set)
        {
            var stream = HostRun.Stream(destination);
            set(stream);
            return stream;
        }

        [Fact]
        public void TwoStreamsMultiAndSinglePageGetEveryStampedPage()
        {
            // Document 1 has two pages and document 2 one; their values for the single index field
            // are "ACME" and "Zeta".
            var batch = HostRun.Batch("B1", new[] { 2, 1 }, new[] { "ACME" }, new[] { "Zeta" });
            string multi = HostRun.Folder(), single = HostRun.Folder();

            // An exit code of 0 means the release succeeded.
            Assert.Equal(0, HostRun.Release(HostRun.Settings(true, HostRun.Stream(multi), HostRun.Stream(single, true)), batch, "Customer"));

            // Documents and pages are renumbered without zero padding, and each document gets its
            // index file. The multi-page and single-page streams give the same list.
            var expected = new[] { "B1/1/1.tif", "B1/1/2.tif", "B1/1/index.txt", "B1/2/1.tif", "B1/2/index.txt" };
            Assert.Equal(expected, HostRun.Written(multi));
            Assert.Equal(expected, HostRun.Written(single));
            // Each line pairs the job's field name with the document's value.
            Assert.Equal(new[] { "Customer=Zeta" }, File.ReadAllLines(Path.Combine(single, "B1", "2", "index.txt")));
            // Page 2 is a copy of page 1 in the batch; the written copy gains more than 100 dark
            // pixels from the stamp.
            Assert.True(ImageTests.DarkPixels(Path.Combine(multi, "B1", "1", "2.tif")) > ImageTests.DarkPixels(Path.Combine(batch, "001", "002.tif")) + 100);
        }

        [Fact]
        public void DocumentsAreSelectedAllByListAndByIndexField()
        {
            // The "Docs" values of the three documents are "2", "1" and "1".
            var batch = HostRun.Batch("B2", new[] { 1, 1, 1 }, new[] { "2" }, new[] { "1" }, new[] { "1" });
            string all = HostRun.Folder(), list = HostRun.Folder(), field = HostRun.Folder(), unparsed = HostRun.Folder();
            var settings = HostRun.Settings(true, HostRun.Stream(all),
                Stream(list, s => { s.DocumentSelection = Selection.List; s.DocumentsList = "1,3"; }),
                Stream(field, s => { s.DocumentSelection = Selection.Field; s.DocumentsField = "Docs"; }),
                Stream(unparsed, s => { s.DocumentSelection = Selection.List; s.DocumentsList = "1;3"; }));

            Assert.Equal(0, HostRun.Release(settings, batch, "Docs"));

            Func<string, string[]> documents = folder => Directory.GetDirectories(Path.Combine(folder, "B2")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // The first stream has no selection, so all three documents are written.
            Assert.Equal(new[] { "1", "2", "3" }, documents(all));
            Assert.Equal(new[] { "1", "3" }, documents(list));
            // the list is read from the first document's field and kept for the batch
            Assert.Equal(new[] { "2" }, documents(field));
            // a list that cannot be parsed lets every document through
            Assert.Equal(new[] { "1", "2", "3" }, documents(unparsed));
        }

        [Fact]
        public void PagesAreSelectedByListAndRenumbered()
        {
            var batch = HostRun.Batch("B3", new[] { 3 });
            var folder = HostRun.Folder();

            // "1, -1" picks two of the three pages.
            Assert.Equal(0, HostRun.Release(HostRun.Settings(true, Stream(folder, s => { s.ImageSelection = Selection.List; s.ImageList = "1, -1"; })), batch));

            // The kept pages are written as 1 and 2, whatever their place in the batch.
            Assert.Equal(new[] { "B3/1/1.tif", "B3/1/2.tif", "B3/1/index.txt" }, HostRun.Written(folder));
        }

        [Fact]
        public void AnIndexFieldSelectsTheStreamsOfEachDocument()
        {
            // The "Streams" values name stream 1 for document 1, streams 2 and 1 for document 2,
            // and stream 3 for document 3.
            var batch = HostRun.Batch("B4", new[] { 1, 1, 1 }, new[] { "1" }, new[] { "2, 1" }, new[] { "3" });
            string first = HostRun.Folder(), second = HostRun.Folder();
            var settings = HostRun.Settings(true, HostRun.Stream(first), HostRun.Stream(second));
            settings.UseList = true;
            settings.ListField = "Streams";

            Assert.Equal(0, HostRun.Release(settings, batch, "Streams"));

            // Document 1 goes only to the first stream, and document 2 to both.
            Assert.Equal(new[] { "B4/1/1.tif", "B4/1/index.txt", "B4/2/1.tif", "B4/2/index.txt" }, HostRun.Written(first));
            // document 3 names no stream that exists, so nothing is written for it
            Assert.Equal(new[] { "B4/2/1.tif", "B4/2/index.txt" }, HostRun.Written(second));
        }

        [Fact]
        public void DemonstrationModeRefusesElevenDocumentsOrMoreThanAHundredPages()
        {
            // Two batches over the limit: 11 one-page documents, and 2 documents with 60 + 41 =
            // 101 pages.
            foreach (var pages in new[] { Enumerable.Repeat(1, 11).ToArray(), new[] { 60, 41 } })
            {
                var folder = HostRun.Folder();
                var output = new StringWriter();
                var console = Console.Out;
                // The refusal is printed to the console, so the console output is captured to
                // check it.
                Console.SetOut(output);
                try
                {
                    Assert.Equal(1, HostRun.Release(HostRun.Settings(true, HostRun.Stream(folder)), HostRun.Batch("B5", pages)));
                }
                finally
                {
                    // Restored in finally, so later tests write to the real console even if the
                    // assertion fails.
                    Console.SetOut(console);
                }
                Assert.Contains("demonstration mode, only batches containing up to 10 documents or a total of 100 images", output.ToString());
                // A refused batch writes no files at all.
                Assert.Empty(HostRun.Written(folder));
            }
        }

        [Fact]
        public void AFailingStreamStillEndsEveryStartedDocument()
        {
            // Calls is static and shared by every Probe, so it is emptied before the run.
            Probe.Calls.Clear();
            var settings = HostRun.Settings(true, Probe.Stream("A", true), Probe.Stream("B", false));

            Assert.Equal(1, HostRun.Release(settings, HostRun.Batch("B6", new[] { 1 })));

            // Both batches and both documents start before any page. B never gets its page once
            // A's page throws, yet both documents end with kFail.
            Assert.Equal(new[] { "A batch B6", "B batch B6", "A start 1", "B start 1", "A page", "A end kFail", "B end kFail" }, Probe.Calls);
        }
    }

    /// <summary>
    /// A single-page connector that records the calls it gets and, when told, fails on a page.
    /// </summary>
    public class Probe : IReleaseScript2
    {
        /// <summary>
        /// Static so that every Probe instance writes to the same list.
        /// </summary>
        internal static readonly List<string> Calls = new List<string>();
        private string m_Name;
        private bool m_Fail;

        /// <summary>
        /// The settings are one BinaryWriter string, the name followed by "!" when the stream
        /// should fail: "A" and true give "A!".
        /// </summary>
        internal static KonnectorSettings Stream(string name, bool fail)
        {
            var stream = new KonnectorSettings(new Connector(new Probe().Id), true);
            var settings = new MemoryStream();
            new BinaryWriter(settings).Write(name + (fail ? "!" : ""));
            // Stored under the connector's own id.
            stream.Connector.ConnectorSettings[stream.Connector.Guid] = settings.ToArray();
            return stream;
        }

        public Guid Id => new Guid("{0E7A2D52-5B0C-4C39-9C0A-54B1A5D3E0F1}");
        public string Name => "Probe";
        public string Description => Name;
        /// <summary>
        /// In single-page mode the page overload of Release is called for each page.
        /// </summary>
        public ReleaseMode WorkingMode => ReleaseMode.kReleaseSinglePage;
        public bool IsSupported(ReleaseMode mode) => true;
        public void DeserializeSettings(Stream input)
        {
            // Empty settings give an empty name and no failure.
            var text = input.Length == 0 ? "" : new BinaryReader(input, Encoding.UTF8).ReadString();
            // "A!" gives the name "A" and turns on failing.
            m_Name = text.TrimEnd('!');
            m_Fail = text.EndsWith("!");
        }
        public void SerializeSettings(Stream output) { }
        public void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData) { }
        public void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication application) { }
        public void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication application) { }
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData) => null;
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication application) => null;
        public object StartBatch(IBatch batch)
        {
            Calls.Add(m_Name + " batch " + batch.Name);
            return null;
        }
        public void Release(IDocument document) { }
        public object StartDocument(IDocument document)
        {
            Calls.Add(m_Name + " start " + document.Number);
            return null;
        }
        /// <summary>
        /// The call is recorded before the throw, so a failing page still shows in Calls.
        /// </summary>
        public void Release(IPage page)
        {
            Calls.Add(m_Name + " page");
            if (m_Fail)
                throw new IOException("Probe failed.");
        }
        /// <summary>
        /// The result enum is written by name, giving for example "A end kFail".
        /// </summary>
        public void EndDocument(IDocument document, object handle, ReleaseResult result) => Calls.Add(m_Name + " end " + result);
        public void EndBatch(IBatch batch, object handle, ReleaseResult result) { }
        public void EndRelease(object handle, ReleaseResult result) { }
    }
}
