/*
 * Carries one image for a SKU as string data with its content type.
 */
namespace Brineria.API.Client.Model
{
    public class ProductImage
    {
        public string Sku { get; set; }

        public string ImageData { get; set; }

        public string ContentType { get; set; }

        public ProductImage()
        {
        }
    }
}
