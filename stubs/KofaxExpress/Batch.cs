// Stand-in for the host program (the scanning application that loads export connectors), not the
// real thing: the job, application, batch, document and page objects that it hands to a connector,
// made from folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kofax.Eclipse.Base;

namespace KofaxExpress
{
    public class IndexField : IIndexField
    {
        public IndexField(string label)
        {
            Label = label;
        }

        public string Label { get; }
    }

    public class Job : IJob
    {
        public Job(string name, IIndexField[] indexFields)
        {
            Name = name;
            IndexFields = indexFields;
        }

        public string Name { get; }
        public IIndexField[] IndexFields { get; }

        /// <summary>
        /// Reads folder/job.txt: the first line is the job's name, each further non-empty line an
        /// index field's label. Without it the job is named after the folder and has no fields.
        /// </summary>
        public static Job FromFolder(string folder)
        {
            var file = Path.Combine(folder, "job.txt");
            var lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            var name = lines.Length > 0 && lines[0].Trim().Length > 0 ? lines[0].Trim() : Batch.FolderName(folder);
            var fields = lines.Skip(1).Where(line => line.Trim().Length > 0)
                .Select(line => (IIndexField)new IndexField(line.Trim())).ToArray();
            return new Job(name, fields);
        }
    }

    public class HostApplication : IApplication
    {
        public HostApplication(string serialNumber)
        {
            SerialNumber = serialNumber ?? "";
        }

        public string SerialNumber { get; }
    }

    public class Batch : IBatch
    {
        private readonly List<Document> m_Documents;

        public Batch(string name, int indexFieldCount, IEnumerable<Document> documents)
        {
            Name = name;
            IndexFieldCount = indexFieldCount;
            m_Documents = documents.ToList();
        }

        public string Name { get; }
        public int DocumentCount => m_Documents.Count;
        public int IndexFieldCount { get; }
        public int FirstDocumentNumber => 1;
        public int LastDocumentNumber => m_Documents.Count;

        public IDocument GetDocument(int documentNumber)
        {
            if (documentNumber < 1 || documentNumber > m_Documents.Count)
                throw new ArgumentOutOfRangeException(nameof(documentNumber));
            return m_Documents[documentNumber - 1];
        }

        /// <summary>
        /// The batch is named after its folder; each subfolder, in ordinal name order, is a document.
        /// </summary>
        public static Batch FromFolder(string folder, IJob job)
        {
            var labels = job.IndexFields.Select(field => field.Label).ToArray();
            var documents = Directory.GetDirectories(folder).OrderBy(Path.GetFileName, StringComparer.Ordinal)
                .Select((documentFolder, i) => Document.FromFolder(documentFolder, i + 1, labels));
            return new Batch(FolderName(folder), labels.Length, documents);
        }

        internal static string FolderName(string folder) =>
            Path.GetFileName(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
    }

    public class Document : IDocument
    {
        private readonly string[] m_Labels;
        private readonly string[] m_Values;
        private readonly List<Page> m_Pages;

        /// <summary>values[i] belongs to labels[i]; null stands for an empty field.</summary>
        public Document(int number, DateTime creationDateTime, string[] labels, string[] values, IEnumerable<Page> pages)
        {
            Number = number;
            CreationDateTime = creationDateTime;
            m_Labels = labels;
            m_Values = values;
            m_Pages = pages.ToList();
        }

        public int Number { get; }
        public DateTime CreationDateTime { get; }
        public int IndexDataCount => m_Labels.Length;
        public int PageCount => m_Pages.Count;

        /// <summary>A stable id for each field position (0-based).</summary>
        public Guid GetIndexDataId(int position)
        {
            if (position < 0 || position >= m_Labels.Length)
                throw new ArgumentOutOfRangeException(nameof(position));
            return new Guid(position + 1, 0, 0, new byte[8]);
        }

        public string GetIndexDataLabel(int position) => m_Labels[position];

        public string GetIndexDataValue(int position) => m_Values[position];

        public string GetIndexDataValue(string label)
        {
            var position = Array.IndexOf(m_Labels, label);
            if (position < 0)
                throw new ArgumentException("No index field \"" + label + "\".", nameof(label));
            return m_Values[position];
        }

        public IPage GetPage(int pageNumber)
        {
            if (pageNumber < 1 || pageNumber > m_Pages.Count)
                throw new ArgumentOutOfRangeException(nameof(pageNumber));
            return m_Pages[pageNumber - 1];
        }

        /// <summary>
        /// The folder's *.tif files, in ordinal name order, are the pages; its index.txt holds one
        /// value per line in the order of the labels (a missing or empty line gives null).
        /// </summary>
        public static Document FromFolder(string folder, int number, string[] labels)
        {
            var indexFile = Path.Combine(folder, "index.txt");
            var lines = File.Exists(indexFile) ? File.ReadAllLines(indexFile) : new string[0];
            var values = labels.Select((label, i) => i < lines.Length && lines[i].Length > 0 ? lines[i] : null).ToArray();
            var pages = Directory.GetFiles(folder)
                .Where(file => string.Equals(Path.GetExtension(file), ".tif", StringComparison.OrdinalIgnoreCase))
                .OrderBy(Path.GetFileName, StringComparer.Ordinal)
                .Select((file, i) => new Page(i + 1, File.GetLastWriteTime(file), Path.GetFullPath(file)));
            return new Document(number, Directory.GetLastWriteTime(folder), labels, values, pages);
        }
    }

    public class Page : IPageEx
    {
        public Page(int number, DateTime creationDateTime, string outputFileName)
        {
            Number = number;
            SheetNumber = (number + 1) / 2;
            CreationDateTime = creationDateTime;
            OutputFileName = outputFileName;
            Properties = new Dictionary<string, string>();
        }

        public int Number { get; }
        public int SheetNumber { get; }
        public DateTime CreationDateTime { get; }
        public string OutputFileName { get; }
        public IDictionary<string, string> Properties { get; }
    }
}
