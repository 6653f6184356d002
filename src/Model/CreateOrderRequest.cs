/*
 * Body of a new order, which OrderAPI.CreateOrder turns into JSON with Json.NET. Property names
 * become the JSON keys, so renaming one changes what the server receives. Each line gives a SKU, a
 * quantity and a unit of measure.
 */
using System.Xml.Serialization;
using System;

namespace Brineria.API.Client.Model
{
    /// <remarks/>
    public class CreateOrderRequest
    {

        /// <remarks/>
        public string ExternalOrderNumber { get; set; }

        /// <remarks/>
        public string PoNumber { get; set; }

        /// <remarks/>
        public System.DateTime OrderDate { get; set; }

        /// <remarks/>
        public string OrderNotes { get; set; }

        /// <remarks/>
        public Address ShippingAddress { get; set; }

        /// <remarks/>
        public string ShipToPhoneNumber { get; set; }

        /// <remarks/>
        public string ShipToEmailAddress { get; set; }

        /// <remarks/>
        public int ShippingOptionId { get; set; }

        /// <remarks/>
        public bool SignatureRequired { get; set; }
        /// <summary>
        /// Sent as free text; Order carries the same DeliveryInstructions field back when orders
        /// are read.
        /// </summary>
        public string DeliveryInstructions { get; set; }

        /// <remarks/>
        public CreateOrderRequestLine[] CreateOrderRequestLines { get; set; }

        /// <remarks/>
        public string PackingSlipType { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/Brineria.API.Models")]
    public class CreateOrderRequestLine
    {

        /// <remarks/>
        public string Sku { get; set; }

        /// <remarks/>
        public int Quantity { get; set; }

        /// <remarks/>
        public string UnitOfMeasure { get; set; }
    }
}
