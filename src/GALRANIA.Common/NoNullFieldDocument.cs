/*
 * Wraps a document and passes each member through to it unchanged, except that the two index-value
 * lookups turn a null value into an empty string.
 */
using System;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    /// <summary>
    /// A document whose empty index fields read as an empty string instead of null.
    /// </summary>
    public class NoNullFieldDocument : IDocument
    {
        private readonly IDocument m_Document;

        public NoNullFieldDocument(IDocument document)
        {
            m_Document = document;
        }

        public int Number => m_Document.Number;

        public DateTime CreationDateTime => m_Document.CreationDateTime;

        public int IndexDataCount => m_Document.IndexDataCount;

        public Guid GetIndexDataId(int position)
        {
            return m_Document.GetIndexDataId(position);
        }

        public string GetIndexDataLabel(int position)
        {
            return m_Document.GetIndexDataLabel(position);
        }

        public string GetIndexDataValue(int position)
        {
            // Only values change: ids, labels and pages pass through as given, and a null value
            // now looks the same as a stored empty one.
            return m_Document.GetIndexDataValue(position) ?? string.Empty;
        }

        public string GetIndexDataValue(string label)
        {
            return m_Document.GetIndexDataValue(label) ?? string.Empty;
        }

        public int PageCount => m_Document.PageCount;

        public IPage GetPage(int pageNumber)
        {
            return m_Document.GetPage(pageNumber);
        }
    }
}
