using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    /// <summary>
    /// A lighter view of an order for status lookups: it has no lines and uses InvoiceSummary
    /// rather than Invoice.
    /// </summary>
    public class OrderStatus
    {
        public string OrderNumber { get; set; }
        public string ExternalOrderNumber { get; set; }
        /// <summary>
        /// The purchase order number for brineria's clients (converting to invoice number when shipped)
        /// </summary>
        public string PoNumber { get; set; }

        /// <summary>
        /// Current status of the order
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Set by client during creation of the order to ship the product(s) in the order
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// Date the order was ordered
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// ShipTo information for the order
        /// </summary>
        public Address ShippingAddress { get; set; }

        /// <summary>
        /// List of packages shipped / to be shipped
        /// </summary>
        public List<Package> Packages { get; set; }

        /// <summary>
        /// List of invoices for this order
        /// </summary>
        public List<InvoiceSummary> Invoices { get; set; }
    }


    /// <summary>
    /// Page wrapper for GetOrderStatuses.
    /// </summary>
    public class OrderStatusResults
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalItems { get; set; }
        public int TotalPages { get; set; }
        public List<OrderStatus> OrderStatuses { get; set; }
    }
    
}
