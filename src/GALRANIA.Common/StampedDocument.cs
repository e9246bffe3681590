using System;
using System.Collections.Generic;
using System.Drawing;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    /// <summary>
    /// A document whose pages carry a demonstration stamp: each page is a copy in the temp
    /// folder, of the same size, resolution and colour mode, with "DEMO" written across it.
    /// Index data comes from the wrapped document.
    /// </summary>
    public class StampedDocument : IDocument
    {
        private const string Stamp = "DEMO";
        private const int Quality = 90;

        private readonly IDocument m_Document;
        private readonly List<Page> m_Page = new List<Page>();

        public StampedDocument(IDocument document)
        {
            m_Document = document;
            for (var pageNumber = 1; pageNumber <= document.PageCount; pageNumber += 1)
            {
                var page = document.GetPage(pageNumber);
                var fileName = TempDirectory.NewShortFileName(".tif");
                StampFile(page.OutputFileName, fileName);
                var properties = page is IPageEx pageEx ? pageEx.Properties : new Dictionary<string, string>();
                m_Page.Add(new Page(page.Number, page.SheetNumber, page.CreationDateTime, fileName, properties));
            }
        }

        /// <summary>
        /// Writes a stamped copy of the image: the stamp is drawn on a 24-bit copy, which a
        /// 1-bit image gets back as 1-bit.
        /// </summary>
        private static void StampFile(string sourceFileName, string fileName)
        {
            var tiff = new Tiff(sourceFileName);
            var copy = BitmapExt.Redraw(tiff.Bitmap, 1.0);
            using (var graphics = Graphics.FromImage(copy))
            {
                // The word spans four fifths of the page's width, in the middle of the page.
                float size;
                using (var font = new Font(FontFamily.GenericSansSerif, 100F, FontStyle.Bold, GraphicsUnit.Pixel))
                    size = 100F * 0.8F * copy.Width / graphics.MeasureString(Stamp, font).Width;
                using (var font = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.Pixel))
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    graphics.DrawString(Stamp, font, Brushes.Black, new RectangleF(0, 0, copy.Width, copy.Height), format);
                }
            }
            if (tiff.ColorMode == Color.Bw1)
            {
                tiff.Bitmap = BitmapExt.ToBw(copy, 128);
                copy.Dispose();
            }
            else
            {
                tiff.Bitmap = copy;
            }
            tiff.Save(fileName, Quality);
            tiff.DisposeBitmap();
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
            return m_Document.GetIndexDataValue(position);
        }

        public string GetIndexDataValue(string label)
        {
            return m_Document.GetIndexDataValue(label);
        }

        public int PageCount => m_Page.Count;

        /// <summary>
        /// pageNumber is 1-based and must lie between 1 and PageCount.
        /// </summary>
        public IPage GetPage(int pageNumber)
        {
            return m_Page[pageNumber - 1];
        }
    }
}
