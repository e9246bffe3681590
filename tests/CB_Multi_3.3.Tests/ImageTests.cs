/*
 * Tests the wrappers that turn a document's pages into other files. SelectionDocument drops pages
 * outside a size range or of another resolution, halves colour pages, or converts them to black
 * and white with a shared per-page cache. StampedDocument returns marked copies of its pages.
 * Every page is a TIFF drawn by HostRun.Page in a temporary directory that each test opens and
 * closes. The tests compare output file names, or read the outputs back to check size, resolution,
 * colour mode, compression and pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using Xunit;
using Color = GALRANIA.Common.Color;
using Host = KofaxExpress;
using Tiff = GALRANIA.Common.Tiff;

namespace CB_Multi_3._3.Tests
{
    /// <summary>
    /// Shares its collection with the release tests, so no two tests use the temporary directory at
    /// once.
    /// </summary>
    [Collection("TempDirectory")]
    public class ImageTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own open and close of
        /// the directory.
        /// </summary>
        public ImageTests() { TempDirectory.Open("test", 1000); }

        public void Dispose() { TempDirectory.Close(); }

        /// <summary>
        /// An output converter that copies a page's current file, with an empty id and no settings.
        /// </summary>
        private class CopyConverter : IPageOutputConverter
        {
            public Guid Id => Guid.Empty;
            public void SerializeSettings(Stream output) { }
            public void DeserializeSettings(Stream input) { }
            public void Convert(IPage page, string fileName) { File.Copy(page.OutputFileName, fileName); }
        }

        private static string PageFile(float widthCm, float heightCm, int dpi, bool bw = false)
        {
            return HostRun.Page(TempDirectory.NewShortFileName(".tif"), widthCm, heightCm, dpi, bw);
        }

        private static IDocument Document(params string[] files)
        {
            // Pages are numbered from 1 in the order the files are given; the document has no
            // index values.
            return new Host.Document(1, DateTime.Now, new string[0], new string[0], files.Select((file, i) => new Host.Page(i + 1, DateTime.Now, file)));
        }

        /// <summary>
        /// The size range runs from 20 x 28 to 23 x 32 cm. A resolution of 0 turns the resolution
        /// filter off. Without a given cache a fresh one is made, one row per page.
        /// </summary>
        private static SelectionDocument Select(IDocument document, bool ofSize = false, int resolution = 0, bool rescale = false, bool bw = false, int faintText = 1, BwTiffFile[,] cache = null)
        {
            return new SelectionDocument(new PdfPageConverter(new CopyConverter()), document, "", ofSize, new SizeF(20, 28), new SizeF(23, 32),
                resolution != 0, resolution, rescale, 3, 60, bw, faintText, cache ?? new BwTiffFile[document.PageCount, 3]);
        }

        /// <summary>
        /// Counts pixels with brightness below one half. The release tests use it too.
        /// </summary>
        internal static int DarkPixels(string file)
        {
            var bitmap = new Tiff(file).Bitmap;
            var count = 0;
            for (var y = 0; y < bitmap.Height; y++)
                for (var x = 0; x < bitmap.Width; x++)
                    count += bitmap.GetPixel(x, y).GetBrightness() < 0.5F ? 1 : 0;
            bitmap.Dispose();
            return count;
        }

        [Fact]
        public void SizeFilterKeepsA4AndDropsPostcard()
        {
            var a4 = PageFile(21F, 29.7F, 40);
            var selection = Select(Document(a4, PageFile(10F, 15F, 40)), ofSize: true);
            // A4 (21 x 29.7 cm) lies inside the size range; the 10 x 15 cm page is below it and is
            // dropped.
            Assert.Equal(new[] { a4 }, Enumerable.Range(1, selection.PageCount).Select(n => selection.GetPage(n).OutputFileName));
        }

        [Fact]
        public void ResolutionFilterKeepsPagesOfThatResolution()
        {
            var page200 = PageFile(3F, 4F, 200);
            var selection = Select(Document(PageFile(3F, 4F, 100), page200), resolution: 200);
            Assert.Equal(new[] { page200 }, Enumerable.Range(1, selection.PageCount).Select(n => selection.GetPage(n).OutputFileName));
        }

        [Fact]
        public void RescaleHalvesColourPagesAsJpegAndKeepsBwFiles()
        {
            string colour = PageFile(10F, 15F, 100), bw = PageFile(10F, 15F, 100, bw: true);
            var selection = Select(Document(colour, bw), rescale: true);

            Tiff before = new Tiff(colour), after = new Tiff(selection.GetPage(1).OutputFileName);
            // 10 cm at 100 dpi gives round(393.7) = 394 pixels, and the rescaled page has (394 +
            // 1) / 2 = 197.
            Assert.Equal((before.Bitmap.Width + 1) / 2, after.Bitmap.Width);
            Assert.Equal(50, after.Resolution);
            Assert.Equal(before.SizeCm.Width, after.SizeCm.Width, 1);
            Assert.Equal(before.SizeCm.Height, after.SizeCm.Height, 1);
            using (var tiff = BitMiracle.LibTiff.Classic.Tiff.Open(selection.GetPage(1).OutputFileName, "r"))
                Assert.Equal(Compression.JPEG, (Compression)tiff.GetField(TiffTag.COMPRESSION)[0].ToInt());
            // A black and white page is passed through under its own file name.
            Assert.Equal(bw, selection.GetPage(2).OutputFileName);
        }

        [Fact]
        public void BwKeepsFaintStrokesAtHighOnlyAndSharesTheConversion()
        {
            var document = Document(PageFile(10F, 15F, 50));
            var cache = new BwTiffFile[1, 3];
            // Both calls share the cache, so each faint-text level keeps its own conversion of the
            // page.
            var high = new Tiff(Select(document, bw: true, faintText: 2, cache: cache).GetPage(1).OutputFileName);
            var low = new Tiff(Select(document, bw: true, faintText: 0, cache: cache).GetPage(1).OutputFileName);

            Assert.Equal(Color.Bw1, high.ColorMode);
            Assert.Equal(50, high.Resolution);
            // HostRun.Page draws the bar from a quarter to three eighths of the height, so 5/16 of
            // the height is inside it.
            var bar = new Point(high.Bitmap.Width / 2, high.Bitmap.Height * 5 / 16);
            Assert.Equal(0F, high.Bitmap.GetPixel(bar.X, bar.Y).GetBrightness());
            // At faint-text level 0 the grey bar turns white; at level 2 it stays black.
            Assert.Equal(1F, low.Bitmap.GetPixel(bar.X, bar.Y).GetBrightness());
            // A repeated call at level 2 returns the file already stored in the cache for that
            // level.
            Assert.Equal(cache[0, 2].FileName, Select(document, bw: true, faintText: 2, cache: cache).GetPage(1).OutputFileName);
        }

        [Fact]
        public void StampedCopiesGetDarkPixelsAndKeepSizeResolutionAndMode()
        {
            var files = new[] { PageFile(10F, 15F, 60), PageFile(10F, 15F, 60, bw: true) };
            var stamped = new StampedDocument(Document(files));

            for (var n = 1; n <= 2; n++)
            {
                Tiff before = new Tiff(files[n - 1]), after = new Tiff(stamped.GetPage(n).OutputFileName);
                Assert.Equal(new object[] { before.SizeCm, before.Resolution, before.ColorMode }, new object[] { after.SizeCm, after.Resolution, after.ColorMode });
                // Stamping adds more than 1000 dark pixels while size, resolution and colour mode
                // stay the same.
                Assert.True(DarkPixels(stamped.GetPage(n).OutputFileName) > DarkPixels(files[n - 1]) + 1000);
            }
        }
    }
}
