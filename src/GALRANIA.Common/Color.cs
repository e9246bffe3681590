namespace GALRANIA.Common
{
    /// <summary>
    /// The colour mode of an image: 1-bit black and white, 8-bit grey or 24-bit colour.
    /// </summary>
    public enum Color { Bw1, Gray8, Rgb24 }
}
