namespace Brineria.API.Client.Model
{
    /// <summary>
    /// Image sizes accepted by GetProductImage, from smallest to largest.
    /// </summary>
    public enum ProductImageSize
    {
        Micro, Small, Medium, Large
    }
}
