/*
 * Reply of ProductAPI.GetDiscountedPrice: one SKU with its discounted price.
 */
namespace Brineria.API.Client.Model
{
    public class ProductDiscountedPrice
    {
        public string Sku { get; set; }
        public decimal DiscountedPrice { get; set; }

        public ProductDiscountedPrice()
        {
        }
    }
}
