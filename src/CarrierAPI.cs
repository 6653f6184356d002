/*
 * Builds GET requests against the carrier resource for three things: the carrier list, one carrier
 * by Guid, and rates for a destination. Each request gets the versioned Accept header and is
 * handed to BaseAPI.ProcessRequest. The raw RestSharp response goes back for callers to check.
 */
using Brineria.API.Client.Interfaces;
using Brineria.API.Client.Model;
using RestSharp;
using System;
using System.Linq;

namespace Brineria.API.Client
{
    public class CarrierAPI : BaseAPI, ICarrierAPI
    {
        public CarrierAPI() : base() { }

        public CarrierAPI(string url, string user, string password) : base(url, user, password) { }

        public IRestResponse<CarrierResults> GetCarriers()
        {
            var request = new RestRequest("carrier", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);
            var response = ProcessRequest<CarrierResults>(request);
            return response;
        }

        /// <summary>
        /// Gets the Carrier from Guid
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IRestResponse<Carrier> GetCarrierById(Guid id)
        {
            var request = new RestRequest("carrier/{id}", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Fills the {id} placeholder with Guid.ToString(), the hyphenated 36-character form.
            request.AddUrlSegment("id", id.ToString());

            var response = ProcessRequest<Carrier>(request);
            return response;
        }

        public IRestResponse<CarrierResults> GetCarrierRates(string destinationCountry, string destinationState, string destinationZip, float? weight = null, float? height = null, float? width = null, float? length = null)
        {
            // Uses the same carrier path as GetCarriers and decodes into the same CarrierResults;
            // only the query parameters below set this call apart.
            var request = new RestRequest("carrier", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("destinationCountry", destinationCountry);
            request.AddParameter("destinationState", destinationState);
            request.AddParameter("destinationZip", destinationZip);

            // Each dimension is sent only when given; for example, weight: 2.5f alone adds a
            // weight key but no height, width or length keys.
            if (weight != null) request.AddParameter("weight", weight.Value);
            if (height != null) request.AddParameter("height", height.Value);
            if (width != null) request.AddParameter("width", width.Value);
            if (length != null) request.AddParameter("length", length.Value);

            var response = ProcessRequest<CarrierResults>(request);
            return response;
        }
    }
}
