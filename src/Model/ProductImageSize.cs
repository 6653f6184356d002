/*
 * Image sizes that ProductAPI.GetProductImage maps to lowercase query values.
 */
namespace Brineria.API.Client.Model
{
    public enum ProductImageSize
    {
        Large = 0,
        Medium,
        Small,
        Micro
    }
}
