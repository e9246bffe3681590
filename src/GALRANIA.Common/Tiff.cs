using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using BitMiracle.LibTiff.Classic;

using LibTiff = BitMiracle.LibTiff.Classic.Tiff;

namespace GALRANIA.Common
{
    /// <summary>
    /// The first image of a TIFF file: its size, resolution and colour mode, read when it is
    /// opened, and its bitmap, read on first use. Files of other formats are read through
    /// System.Drawing.
    /// </summary>
    public class Tiff
    {
        private readonly string m_FileName;
        private Bitmap m_Bitmap;
        private int m_Width;
        private int m_Height;
        private float m_XResolution;
        private float m_YResolution;
        private Color m_ColorMode;

        public Tiff(string fileName)
        {
            m_FileName = fileName;
            using (var tiff = LibTiff.Open(fileName, "r"))
            {
                if (tiff == null)
                {
                    // not a TIFF file
                    using (var image = new Bitmap(fileName))
                        Bitmap = image.PixelFormat == PixelFormat.Format1bppIndexed ? BitmapExt.ToBw(image, 128) : BitmapExt.Redraw(image, 1.0);
                    return;
                }
                m_Width = tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                m_Height = tiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                var bitsPerSample = tiff.GetFieldDefaulted(TiffTag.BITSPERSAMPLE)[0].ToInt();
                var samplesPerPixel = tiff.GetFieldDefaulted(TiffTag.SAMPLESPERPIXEL)[0].ToInt();
                var photometric = tiff.GetField(TiffTag.PHOTOMETRIC);
                if (samplesPerPixel == 1 && bitsPerSample == 1)
                    m_ColorMode = Color.Bw1;
                else if (samplesPerPixel == 1 && (photometric == null || (Photometric)photometric[0].ToInt() != Photometric.PALETTE))
                    m_ColorMode = Color.Gray8;
                else
                    m_ColorMode = Color.Rgb24;
                // A missing resolution counts as 96 dpi, as in System.Drawing.
                var perInch = (ResUnit)tiff.GetFieldDefaulted(TiffTag.RESOLUTIONUNIT)[0].ToInt() == ResUnit.CENTIMETER ? 2.54F : 1F;
                var x = tiff.GetField(TiffTag.XRESOLUTION);
                var y = tiff.GetField(TiffTag.YRESOLUTION);
                m_XResolution = x == null || x[0].ToFloat() <= 0 ? 96F : x[0].ToFloat() * perInch;
                m_YResolution = y == null || y[0].ToFloat() <= 0 ? m_XResolution : y[0].ToFloat() * perInch;
            }
        }

        /// <summary>
        /// Width and height in centimetres.
        /// </summary>
        public SizeF SizeCm => new SizeF(m_Width / m_XResolution * 2.54F, m_Height / m_YResolution * 2.54F);

        /// <summary>
        /// Horizontal resolution in dots per inch.
        /// </summary>
        public int Resolution => (int)Math.Round(m_XResolution);

        public Color ColorMode => m_ColorMode;

        /// <summary>
        /// The image: 1-bit for a Bw1 file, else 24-bit. Setting it disposes the previous one and
        /// takes size and resolution from the new one, which becomes Bw1 when 1-bit.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                if (m_Bitmap == null)
                    m_Bitmap = Load();
                return m_Bitmap;
            }
            set
            {
                if (m_Bitmap != null && m_Bitmap != value)
                    m_Bitmap.Dispose();
                m_Bitmap = value;
                m_Width = value.Width;
                m_Height = value.Height;
                m_XResolution = value.HorizontalResolution;
                m_YResolution = value.VerticalResolution;
                if (value.PixelFormat == PixelFormat.Format1bppIndexed)
                    m_ColorMode = Color.Bw1;
                else if (m_ColorMode == Color.Bw1)
                    m_ColorMode = Color.Rgb24;
            }
        }

        /// <summary>
        /// Frees the bitmap. The file is not held open, before or after.
        /// </summary>
        public void DisposeBitmap()
        {
            m_Bitmap?.Dispose();
            m_Bitmap = null;
        }

        /// <summary>
        /// Writes the bitmap as a TIFF file of the same resolution: a Bw1 image CCITT group 4
        /// compressed, a grey or colour one JPEG compressed at the quality (1 to 100).
        /// </summary>
        public void Save(string fileName, int quality)
        {
            var bitmap = Bitmap;
            var width = bitmap.Width;
            var height = bitmap.Height;
            var bw = m_ColorMode == Color.Bw1;
            var gray = m_ColorMode == Color.Gray8;
            using (var tiff = LibTiff.Open(fileName, "w"))
            {
                tiff.SetField(TiffTag.IMAGEWIDTH, width);
                tiff.SetField(TiffTag.IMAGELENGTH, height);
                tiff.SetField(TiffTag.XRESOLUTION, bitmap.HorizontalResolution);
                tiff.SetField(TiffTag.YRESOLUTION, bitmap.VerticalResolution);
                tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tiff.SetField(TiffTag.BITSPERSAMPLE, bw ? 1 : 8);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, bw || gray ? 1 : 3);
                if (bw)
                {
                    tiff.SetField(TiffTag.COMPRESSION, Compression.CCITTFAX4);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                    tiff.SetField(TiffTag.ROWSPERSTRIP, height);
                }
                else
                {
                    tiff.SetField(TiffTag.COMPRESSION, Compression.JPEG);
                    tiff.SetField(TiffTag.JPEGQUALITY, quality);
                    tiff.SetField(TiffTag.PHOTOMETRIC, gray ? Photometric.MINISBLACK : Photometric.YCBCR);
                    if (!gray)
                        tiff.SetField(TiffTag.JPEGCOLORMODE, JpegColorMode.RGB);
                    // a multiple of the 16 rows of a JPEG block with subsampled chroma
                    tiff.SetField(TiffTag.ROWSPERSTRIP, 64);
                }

                var format = bw ? PixelFormat.Format1bppIndexed : PixelFormat.Format24bppRgb;
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
                try
                {
                    // In MINISWHITE a set bit is black, the reverse of a 1-bit bitmap whose
                    // palette starts with black.
                    var invert = bw && bitmap.Palette.Entries[0].GetBrightness() < 0.5F;
                    var row = new byte[bw ? (width + 7) / 8 : width * 3];
                    var line = new byte[gray ? width : row.Length];
                    for (var y = 0; y < height; y++)
                    {
                        Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                        if (bw)
                        {
                            for (var i = 0; i < line.Length; i++)
                                line[i] = invert ? (byte)~row[i] : row[i];
                        }
                        else
                        {
                            // bitmap rows are blue, green, red
                            for (var x = 0; x < width; x++)
                            {
                                if (gray)
                                {
                                    line[x] = (byte)BitmapExt.Luminance(row, x);
                                }
                                else
                                {
                                    line[3 * x] = row[3 * x + 2];
                                    line[3 * x + 1] = row[3 * x + 1];
                                    line[3 * x + 2] = row[3 * x];
                                }
                            }
                        }
                        tiff.WriteScanline(line, y);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
            }
        }

        /// <summary>
        /// Reads the image through LibTiff, which also decodes JPEG-compressed TIFF files.
        /// </summary>
        private Bitmap Load()
        {
            var raster = new int[m_Width * m_Height];
            using (var tiff = LibTiff.Open(m_FileName, "r"))
            {
                if (tiff == null || !tiff.ReadRGBAImageOriented(m_Width, m_Height, raster, Orientation.TOPLEFT))
                    throw new IOException("Cannot read the image of " + m_FileName);
            }
            var bitmap = new Bitmap(m_Width, m_Height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(m_XResolution, m_YResolution);
            var data = bitmap.LockBits(new Rectangle(0, 0, m_Width, m_Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                var row = new byte[m_Width * 3];
                for (var y = 0; y < m_Height; y++)
                {
                    for (var x = 0; x < m_Width; x++)
                    {
                        // each raster value is alpha, blue, green, red from the high byte down
                        var pixel = raster[y * m_Width + x];
                        row[3 * x] = (byte)(pixel >> 16);
                        row[3 * x + 1] = (byte)(pixel >> 8);
                        row[3 * x + 2] = (byte)pixel;
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            if (m_ColorMode != Color.Bw1)
                return bitmap;
            using (bitmap)
                return BitmapExt.ToBw(bitmap, 128);
        }
    }
}
