/*
 * Product record decoded by the ProductAPI lookups; its optional prices, quantities and
 * manufacturer data are nullable.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brineria.API.Client.Model
{
    public partial class Product
    {
        /// <summary>
        /// JsonRequired makes Json.NET deserialization fail when Sku is missing or null, and
        /// serialization fail on a null Sku; no other member carries this rule.
        /// </summary>
        [JsonRequired]
        public string Sku { get; set; }

        public string Name { get; set; }
        public string Upc { get; set; }
        public string ManufacturerNumber { get; set; }
        public decimal? Price { get; set; }
        public decimal? MinimumPrice { get; set; }
        public decimal? DiscountedPrice { get; set; }
        public decimal? ManufacturerUnitCost { get; set; }
        public decimal? MinimumQuantity { get; set; }
        public string ItemDescription { get; set; }
        public List<string> Keywords { get; set; }
        /// <summary>
        /// Nullable, unlike Inventory.DateModified, so a missing date stays null rather than
        /// becoming DateTime.MinValue.
        /// </summary>
        public DateTime? DateModified { get; set; }
        public string ManufacturerName { get; set; }
        public int? ManufacturerId { get; set; }
        /// <summary>
        /// the inventory information for the product
        /// </summary>
        public object InventoryStatus { get; set; }

        /// <summary>
        /// an invoiced product cannot be deleted from the system
        /// </summary>
        public bool ItemInvoiced { get; set; }
    }
}
