/*
 * Describes a shipping choice by id and description, with nullable rate and transit days; marked
 * Serializable.
 */
using System;

namespace Brineria.API.Client.Model
{
    [Serializable]
    public class ShippingOption
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public decimal? Rate { get; set; }

        public int? TransitTimeInDays { get; set; }

        public ShippingOption()
        {
        }
    }
}
