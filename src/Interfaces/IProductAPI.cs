/*
 * Declares product queries: a paged, filterable listing, single and batch lookups by SKU, UPC or
 * manufacturer number, and per-SKU price and image requests. Batch variants take an IEnumerable of
 * identifiers and return a list.
 */
using Brineria.API.Client.Model;
using RestSharp;
using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Interfaces
{
    public interface IProductAPI
    {
        /// <summary>
        /// Only paging is required; the other filters default to null or false, so excluding
        /// discontinued products is opt-in.
        /// </summary>
        IRestResponse<ProductResults> GetProducts(int pageNumber, int pageSize, DateTime? modifiedAfter = null, string keyword = null, string manufacturer = null, bool excludeDiscontinued = false);

        IRestResponse<Product> GetProductBySku(string sku);

        IRestResponse<List<Product>> GetProductsBySku(IEnumerable<string> sku);

        IRestResponse<Product> GetProductByUpc(string upc);

        IRestResponse<List<Product>> GetProductsByUpc(IEnumerable<string> upc);

        IRestResponse<Product> GetProductByManufacturerNumber(string manufacturerNumber);

        IRestResponse<List<Product>> GetProductsByManufacturerNumber(IEnumerable<string> manufacturerNumber);

        IRestResponse<ProductDiscountedPrice> GetDiscountedPrice(string sku);

        IRestResponse<ProductImageUrls> GetProductImage(string sku, ProductImageSize size);
    }
}
