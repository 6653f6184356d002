/*
 * Holds a SKU's main image URL and a list of alternates, which stays null until assigned.
 */
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    public partial class ProductImageUrls
    {
        public string Sku { get; set; }

        public string Main { get; set; }

        public List<string> AlternateImages { get; set; }

        public ProductImageUrls()
        {
        }
    }
}
