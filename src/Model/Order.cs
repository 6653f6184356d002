using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    /// <summary>
    /// An order as returned by the order queries, including invoices, packages and lines.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Order number ordered by brineria for this Client ID
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// Used to track orders / create orders
        /// </summary>
        public string ExternalOrderNumber { get; set; }

        /// <summary>
        /// The purchase order number for brineria's clients (converting to invoice number when shipped)
        /// </summary>
        public string PoNumber { get; set; }

        /// <summary>
        /// Date the order was ordered
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// Additional notes to attach to the order
        /// </summary>
        public string OrderNotes { get; set; }

        /// <summary>
        /// Updated by Brineria's distribution center rep to indicate the status of the order
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Set by client during creation of the order to ship the product(s) in the order
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// ShipTo information for the order
        /// </summary>
        public Address ShippingAddress { get; set; }

        /// <summary>
        /// Please specify a location on the carton if there are certain touch points to be respected, otherwise please specify the Contact's First and Last Name, along with the Preferred Delivery Phone Number
        /// </summary>
        public string DeliveryInstructions { get; set; }

        /// <summary>
        /// List of invoices associated with this order record.
        /// </summary>
        public List <Invoice> Invoices { get; set; }


        /// <summary>
        /// List of packages associated with the order
        /// </summary>
        public List<Package> Packages { get; set; }

        /// <summary>
        /// List of line items that are a part of this order
        /// </summary>
        public List<OrderLine> OrderLines { get; set; }
    }

    /// <summary>
    /// One line of an order; QuantityShipped can be less than QuantityOrdered.
    /// </summary>
    public class OrderLine
    {
        /// <summary>
        /// Brineria SKU
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// UPC/EAN of the product
        /// </summary>
        /// <remarks>UPC is stored by Brineria as 11-digit or 14-digit. EAN capped by Infoview UPC Length under [Configuration > Misc > Config]. </remarks>
        public string Upc { get; set; }

        /// <summary>
        /// Number of units ordered
        /// </summary>
        public int QuantityOrdered { get; set; }

        /// <summary>
        /// Unit of measure used to order the item
        /// </summary>
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Number of units shipped
        /// </summary>
        public int QuantityShipped { get; set; }

        /// <summary>
        /// Unit price of the product
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// Total price of the line item (UnitPrice * QuantityOrdered)
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// Description of the product
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Current status of the line item
        /// </summary>
        public string Status { get; set; }

    }
    /// <summary>
    /// Page wrapper for order queries.
    /// </summary>
    public class OrderResults
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalItems { get; set; }
        public int TotalPages { get; set; }
        public List<Order> Orders { get; set; }
    }
}
