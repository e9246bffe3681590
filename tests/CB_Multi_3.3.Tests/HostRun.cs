using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using KofaxExpress;

namespace CB_Multi_3._3.Tests
{
    /// <summary>
    /// Runs releases through the stand-in host: job and batch folders made by the test, and the
    /// File export connector of the host as each stream's connector.
    /// </summary>
    internal static class HostRun
    {
        internal static readonly Guid FileExportId = new FileExport().Id;

        internal static string Folder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cbmulti-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A white page with a grey (150) bar, drawn with System.Drawing and written uncompressed
        /// through LibTiff, since Mono's System.Drawing drops the resolution of a TIFF it saves.
        /// </summary>
        internal static string Page(string file, float widthCm, float heightCm, int dpi, bool bw = false)
        {
            int width = (int)Math.Round(widthCm / 2.54 * dpi), height = (int)Math.Round(heightCm / 2.54 * dpi);
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            using (var tiff = BitMiracle.LibTiff.Classic.Tiff.Open(file, "w"))
            {
                bitmap.SetResolution(dpi, dpi);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    using (var brush = new SolidBrush(Color.FromArgb(150, 150, 150)))
                        graphics.FillRectangle(brush, width / 4, height / 4, width / 2, height / 8);
                }
                tiff.SetField(TiffTag.IMAGEWIDTH, width);
                tiff.SetField(TiffTag.IMAGELENGTH, height);
                tiff.SetField(TiffTag.BITSPERSAMPLE, bw ? 1 : 8);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, bw ? 1 : 3);
                tiff.SetField(TiffTag.PHOTOMETRIC, bw ? Photometric.MINISBLACK : Photometric.RGB);
                tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tiff.SetField(TiffTag.XRESOLUTION, bitmap.HorizontalResolution);
                tiff.SetField(TiffTag.YRESOLUTION, bitmap.VerticalResolution);
                tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                var row = new byte[bw ? (width + 7) / 8 : width * 3];
                for (var y = 0; y < height; y++)
                {
                    Array.Clear(row, 0, row.Length);
                    for (var x = 0; x < width; x++)
                    {
                        var c = bitmap.GetPixel(x, y);
                        if (!bw) { row[3 * x] = c.R; row[3 * x + 1] = c.G; row[3 * x + 2] = c.B; }
                        else if (c.R > 128) row[x >> 3] |= (byte)(0x80 >> (x & 7));
                    }
                    tiff.WriteScanline(row, y);
                }
            }
            return file;
        }

        /// <summary>
        /// A batch folder: a document folder for each entry of pages, with that many A4 pages at
        /// 20 dpi, and the document's index values, one a line.
        /// </summary>
        internal static string Batch(string name, int[] pages, params string[][] values)
        {
            var batch = Path.Combine(Folder(), name);
            for (var d = 0; d < pages.Length; d++)
            {
                var document = Path.Combine(batch, (d + 1).ToString("D3"));
                Directory.CreateDirectory(document);
                for (var p = 1; p <= pages[d]; p++)
                {
                    var file = Path.Combine(document, p.ToString("D3") + ".tif");
                    if (d + p == 1)
                        Page(file, 21F, 29.7F, 20);
                    else
                        File.Copy(Path.Combine(batch, "001", "001.tif"), file);
                }
                if (d < values.Length)
                    File.WriteAllLines(Path.Combine(document, "index.txt"), values[d]);
            }
            return batch;
        }

        /// <summary>
        /// An enabled stream sending to a File export connector that writes into destination.
        /// </summary>
        internal static KonnectorSettings Stream(string destination, bool singlePage = false)
        {
            var stream = new KonnectorSettings(new Connector(FileExportId), true);
            var settings = new MemoryStream();
            new FileExport { Destination = destination, SinglePage = singlePage }.SerializeSettings(settings);
            stream.Connector.ConnectorSettings[FileExportId] = settings.ToArray();
            return stream;
        }

        /// <summary>
        /// Default settings in the given export method, the streams in the first slots.
        /// </summary>
        internal static MultiSettings Settings(bool parallel, params KonnectorSettings[] streams)
        {
            var settings = SettingsTests.Load(new byte[0]);
            settings.Parallel = parallel;
            for (var i = 0; i < settings.Connector.Length; i++)
                settings.Connector[i] = i < streams.Length ? streams[i] : new KonnectorSettings(new Connector(FileExportId), false);
            return settings;
        }

        /// <summary>
        /// Releases the batch folder as the host's "release" command does, with the settings saved
        /// in a new job folder; returns the exit code.
        /// </summary>
        internal static int Release(MultiSettings settings, string batchFolder, params string[] fields)
        {
            var job = Folder();
            File.WriteAllLines(Path.Combine(job, "job.txt"), new[] { "Job" }.Concat(fields));
            File.WriteAllBytes(Path.Combine(job, Host.SettingsFileName), SettingsTests.Record(settings));
            return Host.Release(new ExportConnector(), job, batchFolder);
        }

        /// <summary>
        /// The files written below a folder, as relative paths in order.
        /// </summary>
        internal static string[] Written(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
        }
    }
}
