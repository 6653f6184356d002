/*
 * Holds a product's descriptive, pricing, stock, dimension and status data as settable properties.
 */
using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    public partial class Product
    {
        public Product()
        {
        }

        public string Description { get; set; }

        /// <summary>
        /// Prices, quantities and dimensions are nullable, so an absent value stays null instead of
        /// zero.
        /// </summary>
        public decimal? WholesalePrice { get; set; }

        public decimal? Msrp { get; set; }

        public decimal? MinimumAdvertisedPrice { get; set; }

        public int? AvailableQuantity { get; set; }

        public int? QuantityOnHand { get; set; }

        public decimal? Weight { get; set; }

        public decimal? Length { get; set; }

        public decimal? Width { get; set; }

        public decimal? Height { get; set; }

        public string Manufacturer { get; set; }

        /// <summary>
        /// Non-nullable, like Discontinued and Sellable; unset it stays DateTime.MinValue.
        /// </summary>
        public DateTime DateCreated { get; set; }

        public bool Discontinued { get; set; }

        public DateTime? DateDiscontinued { get; set; }

        public bool Sellable { get; set; }

        /// <summary>
        /// Starts null, since the constructor creates no list.
        /// </summary>
        public List<Category> Categories { get; set; }
    }
}
