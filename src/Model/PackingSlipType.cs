/*
 * Item of the list PackingSlipAPI.GetPackingSlipTypes decodes from the packingsliptypes resource.
 */
using Newtonsoft.Json;
using System;

namespace Brineria.API.Client.Model
{
    public class PackingSlipType
    {
        public Guid Id { get; set; }
        public string AlternateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
