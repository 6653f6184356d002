/*
 * Declares carrier lookups, listing all carriers or fetching one by Guid, as RestSharp responses.
 */
using Brineria.API.Client.Model;
using RestSharp;
using System;

namespace Brineria.API.Client.Interfaces
{
    public interface ICarrierAPI
    {
        IRestResponse<CarrierResults> GetCarriers();

        IRestResponse<Carrier> GetCarrierById(Guid id);
    }
}
