using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    /// <summary>
    /// Stock for one item; AvailableQuantity and QuantityOnHand can differ.
    /// </summary>
    public class Inventory
    {
        /// <summary>
        /// Brineria SKU
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// Name of the product
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// UPC/EAN of the product
        /// </summary>
        /// <remarks>UPC is stored by Brineria as 11-digit or 14-digit. EAN capped by Infoview UPC Length under [Configuration > Misc > Config]. </remarks>
        public string Upc { get; set; }

        /// <summary>
        /// Manufacturer Number of the product
        /// </summary>
        public string ManufacturerNumber { get; set; }

        /// <summary>
        /// Available quantity of the product
        /// </summary>
        public int AvailableQuantity { get; set; }

        /// <summary>
        /// This field updates when the record is changed in our system
        /// </summary>
        public DateTime DateModified { get; set; }

        /// <summary>
        /// quantity on hand. inventory that we have in our warehouse that may or may not be sellable/included in available quantity.
        /// </summary>
        public int QuantityOnHand { get; set; }

        /// <summary>
        /// notes if the item is able to be sold
        /// </summary>
        public bool Sellable { get; set; }
    }

    /// <summary>
    /// Page wrapper: PageNumber and PageSize echo the request, and TotalPages gives the last page
    /// to fetch.
    /// </summary>
    public class InventoryResults
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalItems { get; set; }
        public int TotalPages { get; set; }
        public List<Inventory> Inventories { get; set; }
    }
}
