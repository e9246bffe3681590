using System.Collections.Generic;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    /// <summary>
    /// A batch that collects documents of another one, numbered 1 to DocumentCount in the order
    /// they were appended.
    /// </summary>
    public class Batch : IBatch
    {
        private readonly List<IDocument> m_Documents = new List<IDocument>();

        public string Name { get; }
        public int IndexFieldCount { get; }

        public Batch(IBatch batch)
        {
            Name = batch.Name;
            IndexFieldCount = batch.IndexFieldCount;
        }

        /// <summary>
        /// An empty batch of the same kind, under another name.
        /// </summary>
        public Batch(Batch batch, string name)
        {
            Name = name;
            IndexFieldCount = batch.IndexFieldCount;
        }

        public void AppendDocument(IDocument document)
        {
            m_Documents.Add(document);
        }

        public int DocumentCount => m_Documents.Count;

        public int FirstDocumentNumber => 1;

        public int LastDocumentNumber => m_Documents.Count;

        public IDocument GetDocument(int documentNumber)
        {
            return m_Documents[documentNumber - 1];
        }
    }
}
