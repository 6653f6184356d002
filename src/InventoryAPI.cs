/*
 * Queries the inventory resource in two ways: a paged listing decoded as InventoryResults, or one
 * item decoded as a single Inventory. A single item is found by SKU in the path, or by UPC,
 * manufacturer number or item identifier as a query key. Every request carries the versioned
 * Accept header and goes through BaseAPI.ProcessRequest.
 */
using Brineria.API.Client.Interfaces;
using Brineria.API.Client.Model;
using RestSharp;
using System;

namespace Brineria.API.Client
{
    public class InventoryAPI : BaseAPI, IInventoryAPI
    {
        public InventoryAPI() : base() { }

        public InventoryAPI(string url, string user, string password) : base(url, user, password) { }

        public IRestResponse<InventoryResults> GetInventory(int pageNumber, int pageSize, DateTime? modifiedAfter = null)
        {
            var request = new RestRequest("inventory", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Page number and size are always sent with no range check, so zero or negative values
            // reach the server as given.
            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);

            // Left out when null, so the request then carries no date filter.
            if (modifiedAfter != null) request.AddParameter("modifiedAfter", modifiedAfter.Value);

            var response = ProcessRequest<InventoryResults>(request);
            return response;
        }

        public IRestResponse<Inventory> GetInventoryBySku(string sku)
        {
            var request = new RestRequest("inventory/{sku}", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // The SKU replaces {sku} in the path rather than going in as a query key like the
            // lookups below.
            request.AddUrlSegment("sku", sku);

            var response = ProcessRequest<Inventory>(request);
            return response;
        }

        public IRestResponse<Inventory> GetInventoryByUpc(string upc)
        {
            // Same path as GetInventory, but decoded as one Inventory instead of an
            // InventoryResults page; the lone upc key is the only difference in the request.
            var request = new RestRequest("inventory", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("upc", upc);

            var response = ProcessRequest<Inventory>(request);
            return response;
        }

        public IRestResponse<Inventory> GetInventoryByManufactuerNumber(string manufacturerNumber)
        {
            var request = new RestRequest("inventory", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("manufacturerNumber", manufacturerNumber);

            var response = ProcessRequest<Inventory>(request);
            return response;
        }

        public IRestResponse<Inventory> GetInventoryByItemIdentifier(string itemIdentifer)
        {
            var request = new RestRequest("inventory", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("itemIdentifier", itemIdentifer);

            var response = ProcessRequest<Inventory>(request);
            return response;
        }
    }
}
