/*
 * Runs the export connector through a full host release cycle with real folders and checks what
 * each stream writes, when it writes it, and how nested multi-exports behave. The Release helper
 * makes the calls in the host's order: StartRelease, StartBatch, one Release per document,
 * EndBatch, then EndRelease. HostRun supplies the folders, batches and stream settings, and Probe
 * records the calls a stream makes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kofax.Eclipse.Base;
using KofaxExpress;
using Xunit;

namespace CB_Multi_3._3.Tests
{
    /// <summary>
    /// Releases "Stream by stream", where each stream's batch is sent at EndRelease.
    /// </summary>
    [Collection("TempDirectory")]
    public class StreamTests
    {
        /// <summary>
        /// Drives the connector as the host does, and returns what the folders held before
        /// EndRelease.
        /// </summary>
        private static string[] Release(MultiSettings settings, string batchFolder, ReleaseResult result, params string[] folders)
        {
            var connector = new ExportConnector();
            // Settings reach the connector only through a serialized record, the same path the
            // host uses.
            connector.DeserializeSettings(new MemoryStream(SettingsTests.Record(settings)));
            var job = new Job("Job", new IIndexField[] { new IndexField("Customer") });
            var batch = KofaxExpress.Batch.FromFolder(batchFolder, job);
            var exporters = Host.CreateExporters();
            var application = new HostApplication("");
            connector.CustomizeSettings(exporters, job, application);
            var handle = connector.StartRelease(exporters, job.IndexFields, new Dictionary<string, string>(), application);
            var batchHandle = connector.StartBatch(batch);
            // Document numbers run from FirstDocumentNumber to LastDocumentNumber inclusive.
            for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
                connector.Release(batch.GetDocument(i));
            connector.EndBatch(batch, batchHandle, result);
            // The snapshot is taken after EndBatch, so an empty result shows that neither Release
            // nor EndBatch wrote any output.
            var before = folders.SelectMany(HostRun.Written).ToArray();
            connector.EndRelease(handle, result);
            return before;
        }

        [Fact]
        public void EachStreamGetsItsSelectionAtEndReleaseOnlyOnSuccess()
        {
            // Two documents, the first with two pages and the second with one, as the expected
            // file lists show.
            var batch = HostRun.Batch("S1", new[] { 2, 1 });
            string first = HostRun.Folder(), second = HostRun.Folder(), failed = HostRun.Folder();
            var pages = HostRun.Stream(second);
            pages.ImageSelection = Selection.List;
            // -1 keeps only each document's last page, which is written out as 1.tif.
            pages.ImageList = "-1";

            // An empty snapshot means neither stream wrote anything before EndRelease.
            Assert.Empty(Release(HostRun.Settings(false, HostRun.Stream(first), pages), batch, ReleaseResult.kSuccess, first, second));
            Assert.Equal(new[] { "S1/1/1.tif", "S1/1/2.tif", "S1/1/index.txt", "S1/2/1.tif", "S1/2/index.txt" }, HostRun.Written(first));
            Assert.Equal(new[] { "S1/1/1.tif", "S1/1/index.txt", "S1/2/1.tif", "S1/2/index.txt" }, HostRun.Written(second));

            // No folders are passed, so the returned snapshot is empty; the assertion below checks
            // that kFail still leaves the folder empty after EndRelease.
            Release(HostRun.Settings(false, HostRun.Stream(failed)), batch, ReleaseResult.kFail);
            Assert.Empty(HostRun.Written(failed));
        }

        [Fact]
        public void SplitBatchSendsABatchPerIndexValueInOrderOfAppearance()
        {
            // Probe.Calls is shared, so it is cleared first to hold only this run's calls.
            Probe.Calls.Clear();
            var stream = Probe.Stream("P", false);
            stream.SplitBatch = true;
            stream.SplitBatchField = "Customer";

            Release(HostRun.Settings(false, stream), HostRun.Batch("S2", new[] { 1, 1, 1 }, new[] { "Zeta" }, new[] { "ACME" }, new[] { "Zeta" }), ReleaseResult.kSuccess);

            // Documents 1 and 3 share Zeta and go into the first batch because Zeta appears first,
            // then ACME's batch gets document 2; end and page calls are filtered out.
            Assert.Equal(new[] { "P batch Zeta", "P start 1", "P start 3", "P batch ACME", "P start 2" }, Probe.Calls.Where(c => !c.Contains("end") && !c.Contains("page")));
        }

        [Fact]
        public void NestedMultiExportsAtBothLevelsInBothMethods()
        {
            foreach (var parallel in new[] { false, true })
            {
                string inner = HostRun.Folder(), outer = HostRun.Folder();
                // The nested stream's connector guid is this connector's own Id, and its
                // ConnectorSettings under that guid hold a complete inner record, so one
                // multi-export runs inside another.
                var nested = new KonnectorSettings(new Connector(new ExportConnector().Id), true);
                nested.Connector.ConnectorSettings[nested.Connector.Guid] = SettingsTests.Record(HostRun.Settings(parallel, HostRun.Stream(inner)));

                // HostRun.Release must return 0, and the inner and outer streams must write the
                // same files.
                Assert.Equal(0, HostRun.Release(HostRun.Settings(parallel, nested, HostRun.Stream(outer)), HostRun.Batch("S3", new[] { 1 }), "Customer"));

                Assert.Equal(new[] { "S3/1/1.tif", "S3/1/index.txt" }, HostRun.Written(inner));
                Assert.Equal(new[] { "S3/1/1.tif", "S3/1/index.txt" }, HostRun.Written(outer));
            }
        }
    }
}
