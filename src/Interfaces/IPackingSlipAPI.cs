/*
 * Declares a single call returning packing slip types as a list.
 */
using Brineria.API.Client.Model;
using RestSharp;
using System.Collections.Generic;

namespace Brineria.API.Client.Interfaces
{
    public interface IPackingSlipAPI
    {
        IRestResponse<List<PackingSlipType>> GetPackingSlipTypes();
    }
}
