/*
 * Fetches the packing slip types through BaseAPI.ProcessRequest and decodes them as a list of
 * PackingSlipType.
 */
using System.Collections.Generic;
using RestSharp;
using Brineria.API.Client.Model;
using Newtonsoft.Json;
using Brineria.API.Client.Interfaces;

namespace Brineria.API.Client
{
    public class PackingSlipAPI : BaseAPI, IPackingSlipAPI
    {
        public IRestResponse<List<PackingSlipType>> GetPackingSlipTypes()
        {
            var request = new RestRequest("packingsliptypes", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            var response = ProcessRequest<List<PackingSlipType>>(request);
            return response;
        }

        /// <summary>
        /// This is the only constructor, so this client always needs the three app settings.
        /// </summary>
        public PackingSlipAPI() : base() { }
    }
}
