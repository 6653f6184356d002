/*
 * Reply of ProductAPI.GetProductImage, with one URL property per ProductImageSize member.
 */
namespace Brineria.API.Client.Model
{
    public partial class ProductImageUrls
    {
        public string MicroImageUrl { get; set; }

        public string SmallImageUrl { get; set; }

        public string MediumImageUrl { get; set; }

        public string LargeImageUrl { get; set; }
    }
}
