/*
 * Shapes for carrier replies and postal addresses; Address is also the ShippingAddress sent in
 * CreateOrderRequest.
 */
using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    public class Address
    {
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }

    public class Carrier
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<ShippingOption> ShippingOptions { get; set; }
    }

    public class CarrierResults
    {
        /// <summary>
        /// Wrapper that both GetCarriers and GetCarrierRates decode their reply into.
        /// </summary>
        public List<Carrier> Carriers { get; set; }
    }
}
