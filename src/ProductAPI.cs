/*
 * Builds product queries against two resources. The product resource serves a filtered page or a
 * single match; the products resource serves batch lookups by comma-joined SKUs, UPCs or
 * manufacturer numbers. Single matches put the SKU in the path or send a lone query key, and price
 * and image use sub-paths under product/{sku}. Every request gets the versioned Accept header and
 * goes through BaseAPI.ProcessRequest, which returns the RestSharp response for the caller to
 * inspect.
 */
using Brineria.API.Client.Interfaces;
using Brineria.API.Client.Model;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brineria.API.Client
{
    public class ProductAPI : BaseAPI, IProductAPI
    {
        public ProductAPI() : base() { }

        public ProductAPI(string url, string user, string password) : base(url, user, password) { }

        /// <summary>
        /// Returns a page of products meeting the given filtering criteria
        /// </summary>
        public IRestResponse<ProductResults> GetProducts(int pageNumber, int pageSize, DateTime? modifiedAfter = null, string keyword = null, string manufacturer = null, bool excludeDiscontinued = false)
        {
            var request = new RestRequest("product", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Paging keys are always sent. The filters below are added only when set, so a blank
            // or whitespace keyword or manufacturer is dropped rather than sent empty.
            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);

            if (modifiedAfter != null) request.AddParameter("modifiedAfter", modifiedAfter.Value);
            if (!string.IsNullOrWhiteSpace(keyword)) request.AddParameter("keyword", keyword);
            if (!string.IsNullOrWhiteSpace(manufacturer)) request.AddParameter("manufacturer", manufacturer);
            // Sent only when true; false adds no excludeDiscontinued key at all.
            if (excludeDiscontinued) request.AddParameter("excludeDiscontinued", excludeDiscontinued);

            var response = ProcessRequest<ProductResults>(request);
            return response;
        }

        public IRestResponse<Product> GetProductBySku(string sku)
        {
            var request = new RestRequest("product/{sku}", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddUrlSegment("sku", sku);

            var response = ProcessRequest<Product>(request);
            return response;
        }

        /// <summary>
        /// Batch form of GetProductBySku, using the plural products path and returning a list
        /// instead of one Product.
        /// </summary>
        public IRestResponse<List<Product>> GetProductsBySku(IEnumerable<string> sku)
        {
            var request = new RestRequest("products", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Joins the SKUs into one value; for example, ["A1", "B2"] gives sku=A1,B2. A null or
            // empty list sends sku as an empty string rather than failing.
            request.AddParameter("sku", string.Join(",", sku ?? new List<string>()));

            var response = ProcessRequest<List<Product>>(request);
            return response;
        }

        public IRestResponse<Product> GetProductByUpc(string upc)
        {
            // Same product path as GetProducts, but with only a upc key and a single Product
            // expected back.
            var request = new RestRequest("product", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("upc", upc);

            var response = ProcessRequest<Product>(request);
            return response;
        }

        public IRestResponse<List<Product>> GetProductsByUpc(IEnumerable<string> upc)
        {
            var request = new RestRequest("products", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Joins the same way as GetProductsBySku, with null treated as an empty list.
            request.AddParameter("upc", string.Join(",", upc ?? new List<string>()));

            var response = ProcessRequest<List<Product>>(request);
            return response;
        }

        public IRestResponse<Product> GetProductByManufacturerNumber(string manufacturerNumber)
        {
            var request = new RestRequest("product", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("manufacturerNumber", manufacturerNumber);

            var response = ProcessRequest<Product>(request);
            return response;
        }

        public IRestResponse<List<Product>> GetProductsByManufacturerNumber(IEnumerable<string> manufacturerNumber)
        {
            var request = new RestRequest("products", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("manufacturerNumber", string.Join(",", manufacturerNumber ?? new List<string>()));

            var response = ProcessRequest<List<Product>>(request);
            return response;
        }

        public IRestResponse<ProductDiscountedPrice> GetDiscountedPrice(string sku)
        {
            // No Method is given, so RestSharp's default GET is used, as in GetProductImage.
            var request = new RestRequest("product/{sku}/price");
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddUrlSegment("sku", sku);

            var response = ProcessRequest<ProductDiscountedPrice>(request);
            return response;
        }

        public IRestResponse<ProductImageUrls> GetProductImage(string sku, ProductImageSize size)
        {
            // Stays empty if size is a value outside the four members, such as
            // (ProductImageSize)7, so size is then sent empty.
            string sizeString = string.Empty;

            // Turns the enum into the lowercase word sent as size; for example,
            // ProductImageSize.Small sends size=small.
            switch (size)
            {
                case ProductImageSize.Large:
                    sizeString = "large";
                    break;

                case ProductImageSize.Medium:
                    sizeString = "medium";
                    break;

                case ProductImageSize.Small:
                    sizeString = "small";
                    break;

                case ProductImageSize.Micro:
                    sizeString = "micro";
                    break;
            }

            var request = new RestRequest("product/{sku}/image");
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("size", sizeString);
            // The SKU fills {sku} in the path while size goes in the query, so the order of these
            // two calls does not matter.
            request.AddUrlSegment("sku", sku);

            var response = ProcessRequest<ProductImageUrls>(request);
            return response;
        }
    }
}
