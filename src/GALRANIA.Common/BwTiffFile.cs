using System.IO;

using Kofax.Eclipse.Base;

using GALRANIA.Common.PdfLib;

namespace GALRANIA.Common
{
    /// <summary>
    /// A black-and-white copy of a page: a 1-bit TIFF file in the temp folder, of the page's
    /// resolution.
    /// </summary>
    public class BwTiffFile
    {
        /// <summary>
        /// The luminance below which a pixel turns black, for each faint-text level (Low,
        /// Normal, High): the higher the level, the fainter the strokes that stay black.
        /// </summary>
        private static readonly int[] s_Threshold = { 96, 128, 176 };

        public string FileName { get; }

        /// <summary>
        /// Has the converter write the page to the temp folder and converts that file.
        /// </summary>
        public BwTiffFile(PdfPageConverter converter, IPage page, int faintText)
        {
            var pageFileName = TempDirectory.NewShortFileName(".tif");
            converter.Convert(page, pageFileName);
            var tiff = new Tiff(pageFileName);
            tiff.Bitmap = BitmapExt.ToBw(tiff.Bitmap, s_Threshold[faintText]);
            FileName = TempDirectory.NewShortFileName(".tif");
            tiff.Save(FileName, 0);
            tiff.DisposeBitmap();
            File.Delete(pageFileName);
        }
    }
}
