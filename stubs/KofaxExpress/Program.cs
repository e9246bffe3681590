// Stand-in for the host program (the scanning application that loads export connectors), not the
// real thing: it loads the plug-in by reflection and runs its setup, or the release of a batch
// made from folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Kofax.Eclipse.Base;

namespace KofaxExpress
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args) => Host.Run(args);
    }

    public static class Host
    {
        public const string PlugInFileName = "CB_Multi_3.3.dll";
        public const string SettingsFileName = "settings.bin";

        /// <summary>The folder of this program, where the plug-in is looked for.</summary>
        public static string ProgramFolder => Path.GetDirectoryName(typeof(Host).Assembly.Location);

        /// <summary>Runs "setup job-folder [--serial N]" or "release job-folder batch-folder [--serial N]".</summary>
        public static int Run(string[] args)
        {
            var serial = "";
            var words = new List<string>();
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--serial" && i + 1 < args.Length)
                    serial = args[++i];
                else
                    words.Add(args[i]);
            }
            if (words.Count == 2 && words[0] == "setup")
                return Setup(words[1], serial);
            if (words.Count == 3 && words[0] == "release")
                return Release(words[1], words[2], serial);
            Console.WriteLine("Usage: KofaxExpress setup <job-folder> [--serial N]");
            Console.WriteLine("       KofaxExpress release <job-folder> <batch-folder> [--serial N]");
            return 1;
        }

        public static int Setup(string jobFolder, string serial = "")
        {
            IReleaseScript2 connector;
            try
            {
                connector = LoadConnector();
            }
            catch (Exception e)
            {
                return Fail(e);
            }
            return Setup(connector, jobFolder, serial);
        }

        /// <summary>Loads the job's settings into the connector, runs its setup and saves its settings.</summary>
        public static int Setup(IReleaseScript2 connector, string jobFolder, string serial = "")
        {
            try
            {
                var job = Job.FromFolder(jobFolder);
                LoadSettings(connector, jobFolder);
                connector.Setup(CreateExporters(), job, new Dictionary<string, string>(), new HostApplication(serial));
                SaveSettings(connector, jobFolder);
                return 0;
            }
            catch (Exception e)
            {
                return Fail(e);
            }
        }

        public static int Release(string jobFolder, string batchFolder, string serial = "")
        {
            IReleaseScript2 connector;
            try
            {
                connector = LoadConnector();
            }
            catch (Exception e)
            {
                return Fail(e);
            }
            return Release(connector, jobFolder, batchFolder, serial);
        }

        /// <summary>Releases the batch of batchFolder through the connector with the job's settings.</summary>
        public static int Release(IReleaseScript2 connector, string jobFolder, string batchFolder, string serial = "")
        {
            IBatch batch = null;
            object releaseHandle = null;
            object batchHandle = null;
            var releaseStarted = false;
            var batchStarted = false;
            try
            {
                var job = Job.FromFolder(jobFolder);
                batch = Batch.FromFolder(batchFolder, job);
                var exporters = CreateExporters();
                var application = new HostApplication(serial);
                LoadSettings(connector, jobFolder);
                connector.CustomizeSettings(exporters, job, application);
                releaseHandle = connector.StartRelease(exporters, job.IndexFields, new Dictionary<string, string>(), application);
                releaseStarted = true;
                batchHandle = connector.StartBatch(batch);
                batchStarted = true;
                for (var number = batch.FirstDocumentNumber; number <= batch.LastDocumentNumber; number++)
                {
                    var document = batch.GetDocument(number);
                    Console.WriteLine("Sending document " + number);
                    if (connector.WorkingMode == ReleaseMode.kReleaseMultiPage)
                    {
                        connector.Release(document);
                    }
                    else
                    {
                        var documentHandle = connector.StartDocument(document);
                        for (var page = 1; page <= document.PageCount; page++)
                            connector.Release(document.GetPage(page));
                        connector.EndDocument(document, documentHandle, ReleaseResult.kSuccess);
                    }
                }
                batchStarted = false;
                connector.EndBatch(batch, batchHandle, ReleaseResult.kSuccess);
                releaseStarted = false;
                connector.EndRelease(releaseHandle, ReleaseResult.kSuccess);
                return 0;
            }
            catch (Exception e)
            {
                Fail(e);
                if (batchStarted)
                    EndAfterError(() => connector.EndBatch(batch, batchHandle, ReleaseResult.kFail));
                if (releaseStarted)
                    EndAfterError(() => connector.EndRelease(releaseHandle, ReleaseResult.kFail));
                return 1;
            }
        }

        /// <summary>Loads the plug-in from the program's folder.</summary>
        public static IReleaseScript2 LoadConnector() => LoadConnector(Path.Combine(ProgramFolder, PlugInFileName));

        /// <summary>Creates the first public non-abstract type of the assembly that implements IReleaseScript2.</summary>
        public static IReleaseScript2 LoadConnector(string assemblyFile)
        {
            if (!File.Exists(assemblyFile))
                throw new FileNotFoundException("No plug-in at " + assemblyFile + ".", assemblyFile);
            var assembly = Assembly.LoadFrom(assemblyFile);
            var type = assembly.GetExportedTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(IReleaseScript2).IsAssignableFrom(t));
            if (type == null)
                throw new InvalidOperationException("No export connector in " + assemblyFile + ".");
            return (IReleaseScript2)Activator.CreateInstance(type);
        }

        /// <summary>The exporters that the host hands to a connector: the image converter.</summary>
        public static IList<IExporter> CreateExporters() => new List<IExporter> { new ImageOutputConverter() };

        /// <summary>Gives the connector the job's settings.bin, or an empty stream when there is none.</summary>
        public static void LoadSettings(IReleaseScript connector, string jobFolder)
        {
            var file = Path.Combine(jobFolder, SettingsFileName);
            using (var stream = File.Exists(file) ? new MemoryStream(File.ReadAllBytes(file)) : new MemoryStream())
                connector.DeserializeSettings(stream);
        }

        public static void SaveSettings(IReleaseScript connector, string jobFolder)
        {
            using (var stream = new MemoryStream())
            {
                connector.SerializeSettings(stream);
                Directory.CreateDirectory(jobFolder);
                File.WriteAllBytes(Path.Combine(jobFolder, SettingsFileName), stream.ToArray());
            }
        }

        private static void EndAfterError(Action end)
        {
            try
            {
                end();
            }
            catch (Exception e)
            {
                Fail(e);
            }
        }

        private static int Fail(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            Console.WriteLine("Error: " + e.Message);
            return 1;
        }
    }
}
