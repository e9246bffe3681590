/*
 * Presents a filtered and possibly converted view of a document as another IDocument. The
 * constructor walks the source pages, keeps those that pass the page list, size and resolution
 * tests, substitutes a rescaled or black-and-white file where asked, and renumbers the kept pages
 * from 1. Number, creation time and index data pass straight through to the wrapped document,
 * while page count and page lookup use the new list.
 */
using System;
using System.Collections.Generic;

using Kofax.Eclipse.Base;

using GALRANIA.Common;

using GALRANIA.Common.PdfLib;

namespace CB_Multi_3._3
{
    internal class SelectionDocument : IDocument
    {
        private readonly IDocument m_Document;
        private readonly List<Page> m_Page;

        /// <summary>
        /// bwTiffFiles is a cache owned by the caller and indexed by zero-based source page and
        /// faint text level, so a page converted once at a given level is reused by later
        /// selections instead of converted again.
        /// </summary>
        internal SelectionDocument(PdfPageConverter pdfConverter, IDocument document, string imageList, bool ofSize, System.Drawing.SizeF minimumCm, System.Drawing.SizeF maximumCm, bool ofResolution, int resolution, bool rescale, int scale, int quality, bool convertToBw, int faintText, BwTiffFile[,] bwTiffFiles)
        {
            m_Document = document;
            m_Page = new List<Page>();

            var toBeRescaled = rescale | convertToBw;
            // With no list, no size or resolution test and no conversion, the else branch copies
            // every page unchanged.
            if (!string.IsNullOrEmpty(imageList) | ofSize | ofResolution | toBeRescaled)
            {
                List<int>? pageNumberList = null;
                if (imageList.Length > 0)
                {
                    // list of page numbers
                    try
                    {
                        // Evaluate turns the list text into page numbers for this document; an
                        // invalid list becomes an empty list, which the check below turns into a
                        // document with no pages.
                        pageNumberList = NumberList.Evaluate(imageList, document.PageCount);
                    }
                    catch (InvalidListException)
                    {
                        pageNumberList = new List<int>();
                    }
                }
                // A null list means no list was given and every page passes that test, while an
                // empty list keeps no pages.
                if ((pageNumberList is null) || (0 < pageNumberList.Count))
                {
                    for (var pageNumber = 1; pageNumber <= document.PageCount; pageNumber += 1)
                    {
                        var accept = (pageNumberList is null) || pageNumberList.Contains(pageNumber);

                        var page = document.GetPage(pageNumber);

                        // Size and resolution are read from the page image only for pages still
                        // accepted; the size test is inclusive on both dimensions, so with bounds
                        // 20 by 28 to 23 by 32 cm a page of 21 by 29.7 cm passes.
                        if (accept & (ofSize | ofResolution))
                        {
                            var tiff = new Tiff(page.OutputFileName);

                            if (ofSize) { accept = (minimumCm.Height <= tiff.SizeCm.Height) && (tiff.SizeCm.Height <= maximumCm.Height) && (minimumCm.Width <= tiff.SizeCm.Width) && (tiff.SizeCm.Width <= maximumCm.Width); }

                            if (accept & ofResolution) { accept = (resolution == tiff.Resolution); }

                            tiff.DisposeBitmap();
                        }

                        if (accept)
                        {
                            var fileName = page.OutputFileName;
                            // The cache index uses the page's original number, before renumbering.
                            var pageIndex = page.Number - 1;

                            // Rescaling takes precedence, so when both Rescale and ConvertToBw are
                            // set only rescaling is applied.
                            if (rescale)
                            {
                                var tiff = new Tiff(page.OutputFileName);
                                // One-bit images keep their original file; others are resized and
                                // saved to a new temporary file with the given quality.
                                if (tiff.ColorMode != Color.Bw1)
                                {
                                    // if it is 1bpp, then do not re-scale
                                    tiff.Bitmap = BitmapExt.Resize(tiff.Bitmap, scale);
                                    fileName = TempDirectory.NewShortFileName(".tif");
                                    tiff.Save(fileName, quality);
                                }
                                tiff.DisposeBitmap();
                            }
                            else if (convertToBw)
                            {
                                // The conversion runs only when this page and level have no cached
                                // file yet.
                                if (bwTiffFiles[pageIndex, faintText] is null)
                                {
                                    bwTiffFiles[pageIndex, faintText] = new BwTiffFile(pdfConverter, page, faintText);
                                }
                                fileName = bwTiffFiles[pageIndex, faintText].FileName;
                            }

                            m_Page.Add(new Page(page.Number, page.SheetNumber, page.CreationDateTime, fileName, PageProperties(page)));
                        }
                    }
                }
            }
            else
            {
                for (var pageNumber = 1; pageNumber <= document.PageCount; pageNumber += 1)
                {
                    var page = document.GetPage(pageNumber);
                    m_Page.Add(new Page(page.Number, page.SheetNumber, page.CreationDateTime, page.OutputFileName, PageProperties(page)));
                }
            }

            // Kept pages still carry their source numbers, so they are renumbered 1 to n; for
            // example keeping pages 2 and 4 of five gives pages 1 and 2.
            for (var pageNumber = 1; pageNumber <= m_Page.Count; pageNumber += 1)
            {
                m_Page[pageNumber - 1].Number = pageNumber;
            }
        }

        /// <summary>
        /// Pages that implement IPageEx keep their properties, and others get an empty dictionary.
        /// </summary>
        private static IDictionary<string, string> PageProperties(IPage page)
        {
            return page is IPageEx pageEx ? pageEx.Properties : new Dictionary<string, string>();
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
        /// Page numbers are 1-based, matching the renumbering in the constructor.
        /// </summary>
        public IPage GetPage(int pageNumber)
        {
            return m_Page[pageNumber - 1];
        }
    }
}
