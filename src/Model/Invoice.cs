using System;

namespace Brineria.API.Client.Model
{
    /// <summary>
    /// Holds only an Id and Name; a parameterless constructor is declared explicitly.
    /// </summary>
    public class Category
    {
        public Category() { }

        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Invoice shape used by OrderStatus; the money and ship-date fields are nullable because they
    /// may be missing before shipping.
    /// </summary>
    public class InvoiceSummary
    {
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string CarrierName { get; set; }
        public decimal? ShippingCost { get; set; }
        public decimal? OrderTotal { get; set; }
        public DateTime? ShipDate { get; set; }
    }

    /// <summary>
    /// Full invoice used by Order. The money and date fields are not nullable, so a missing value
    /// reads as zero or DateTime.MinValue.
    /// </summary>
    public class Invoice
    {
        /// <summary>
        /// Invoice number
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Invoice date
        /// </summary>
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Name of the carrier the order shipped with
        /// </summary>
        public string CarrierName { get; set; }

        /// <summary>
        /// The shipping charge 
        /// </summary>
        public decimal ShippingCost { get; set; }

        /// <summary>
        /// Not nullable, so a missing value deserializes as 0.
        /// </summary>
        public decimal OrderTotal { get; set; }

        /// <summary>
        /// Not nullable, so a missing value deserializes as DateTime.MinValue.
        /// </summary>
        public DateTime ShipDate { get; set; }

        /// <summary>
        /// BillTo information; this may be the same as the ShippingAddress
        /// </summary>
        public Address BillingAddress { get; set; }
    }
}
