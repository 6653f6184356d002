/*
 * A packing slip template with its type, name, HTML text and named fields.
 */
using System;
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    public class PackingSlip
    {
        public Guid Id { get; set; }
        public int CustomerId { get; set; }
        /// <summary>
        /// A full PackingSlipType object here, whereas CreateOrderRequest sends PackingSlipType as
        /// a plain string.
        /// </summary>
        public PackingSlipType PackingSlipType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string HTML { get; set; }

        public List<PackingSlipField> Fields { get; set; }
    }

    public class PackingSlipField
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Content { get; set; }
    }
}
