/*
 * Declares inventory queries, a paged listing optionally limited by modification time and
 * single-item lookups by identifier strings, each wrapped in a RestSharp response.
 */
using Brineria.API.Client.Model;
using RestSharp;
using System;

namespace Brineria.API.Client.Interfaces
{
    public interface IInventoryAPI
    {
        IRestResponse<InventoryResults> GetInventory(int pageNumber, int pageSize, DateTime? modifiedAfter = null);

        IRestResponse<Inventory> GetInventoryBySku(String sku);

        IRestResponse<Inventory> GetInventoryByUpc(string upc);

        IRestResponse<Inventory> GetInventoryByManufactuerNumber(string manufacturerNumber);

        IRestResponse<Inventory> GetInventoryByItemIdentifier(string itemIdentifer);
    }
}
