using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    /// <summary>
    /// One shipped carton, with its tracking number and contents.
    /// </summary>
    public class Package
    {
        /// <summary>
        /// Unique id for the package
        /// </summary>
        public long PackageId { get; set; }

        /// <summary>
        /// Client tracking number to track the shipping status of the package
        /// </summary>
        public string TrackingNumber { get; set; }

        /// <summary>
        /// List of line items in the package
        /// </summary>
        public List<PackageItem> Items { get; set; }

        /// <summary>
        /// weight of the package
        /// </summary>
        public decimal? ShippingWeight { get; set; }

        /// <summary>
        /// Name of the carrier
        /// </summary>
        public string CarrierName { get; set; }
    }

    /// <summary>
    /// Quantity is a decimal, unlike the integer quantities on order lines.
    /// </summary>
    public class PackageItem
    {
        /// <summary>
        /// Sku of the product in the package
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// Quantity of items in the package
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
