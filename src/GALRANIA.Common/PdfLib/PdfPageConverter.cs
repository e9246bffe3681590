using Kofax.Eclipse.Base;

namespace GALRANIA.Common.PdfLib
{
    /// <summary>
    /// Turns pages into image files through the host's image converter.
    /// </summary>
    public class PdfPageConverter
    {
        private readonly IPageOutputConverter m_Converter;

        public PdfPageConverter(IPageOutputConverter converter)
        {
            m_Converter = converter;
        }

        /// <summary>
        /// Writes the page's image to fileName as a TIFF file.
        /// </summary>
        public void Convert(IPage page, string fileName)
        {
            m_Converter.Convert(page, fileName);
        }
    }
}
