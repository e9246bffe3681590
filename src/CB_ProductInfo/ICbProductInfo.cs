using System.Collections.Generic;

namespace CB_ProductInfo
{
    /// <summary>
    /// Describes a product to the maker's installer: its id, its files and the shared files to
    /// remove with the last product.
    /// </summary>
    public interface ICbProductInfo
    {
        IDictionary<string, string[]> ProductInfos(IDictionary<string, string[]> parameters);
    }
}
