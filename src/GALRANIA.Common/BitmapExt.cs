using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace GALRANIA.Common
{
    public static class BitmapExt
    {
        /// <summary>
        /// The factors of the scales offered in the setup dialog: 1/1, 3/4, 2/3, 1/2 and 1/3.
        /// </summary>
        private static readonly double[] s_Factor = { 1.0, 3.0 / 4.0, 2.0 / 3.0, 1.0 / 2.0, 1.0 / 3.0 };

        /// <summary>
        /// A 24-bit copy with width, height and resolution multiplied by the factor of the scale
        /// (an index of s_Factor), so the page keeps its size in centimetres.
        /// </summary>
        public static Bitmap Resize(Bitmap bitmap, int scale)
        {
            return Redraw(bitmap, s_Factor[scale]);
        }

        /// <summary>
        /// A 24-bit copy of the bitmap with width, height and resolution multiplied by factor.
        /// </summary>
        internal static Bitmap Redraw(Bitmap bitmap, double factor)
        {
            var width = Math.Max(1, (int)Math.Round(bitmap.Width * factor));
            var height = Math.Max(1, (int)Math.Round(bitmap.Height * factor));
            var result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            result.SetResolution((float)(bitmap.HorizontalResolution * factor), (float)(bitmap.VerticalResolution * factor));
            using (var graphics = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                // Tiling the source keeps the borders from fading when it is scaled.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.InterpolationMode = factor == 1.0 ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(bitmap, new Rectangle(0, 0, width, height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        /// <summary>
        /// The luminance (0 to 255) of pixel x of a 24-bit row, whose bytes are blue, green, red.
        /// </summary>
        internal static int Luminance(byte[] row, int x)
        {
            return (114 * row[3 * x] + 587 * row[3 * x + 1] + 299 * row[3 * x + 2]) / 1000;
        }

        /// <summary>
        /// A 1-bit copy of the bitmap, same size and resolution, in which the pixels whose
        /// luminance (0 to 255) is below threshold are black and the others white.
        /// </summary>
        internal static Bitmap ToBw(Bitmap bitmap, int threshold)
        {
            var source = bitmap.PixelFormat == PixelFormat.Format24bppRgb ? bitmap : Redraw(bitmap, 1.0);
            var width = source.Width;
            var height = source.Height;
            var result = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            var palette = result.Palette;
            palette.Entries[0] = System.Drawing.Color.Black;
            palette.Entries[1] = System.Drawing.Color.White;
            result.Palette = palette;

            var sourceData = source.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var resultData = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
            try
            {
                var sourceRow = new byte[width * 3];
                var resultRow = new byte[resultData.Stride];
                for (var y = 0; y < height; y++)
                {
                    Marshal.Copy(sourceData.Scan0 + y * sourceData.Stride, sourceRow, 0, sourceRow.Length);
                    Array.Clear(resultRow, 0, resultRow.Length);
                    for (var x = 0; x < width; x++)
                    {
                        // a set bit is white
                        if (threshold <= Luminance(sourceRow, x))
                            resultRow[x >> 3] |= (byte)(0x80 >> (x & 7));
                    }
                    Marshal.Copy(resultRow, 0, resultData.Scan0 + y * resultData.Stride, resultRow.Length);
                }
            }
            finally
            {
                result.UnlockBits(resultData);
                source.UnlockBits(sourceData);
                if (source != bitmap)
                    source.Dispose();
            }
            return result;
        }
    }
}
