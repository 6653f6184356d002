using Brineria.API.Client.Interfaces;
using Brineria.API.Client.Model;
using RestSharp;
using System;
using System.Linq;

namespace Brineria.API.Client
{
    /// <summary>
    /// Order lookups that also return packages and invoice summaries.
    /// </summary>
    public class OrderStatusAPI : BaseAPI, IOrderStatusAPI
    {
        public OrderStatusAPI() : base() { }

        public OrderStatusAPI(string url, string user, string password) : base(url, user, password) { }

        /// <summary>
        /// Returns orders (along with invoices and packages) meeting the given filtering criteria
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderedBefore"></param>
        /// <param name="orderedAfter"></param>
        /// <param name="shippedBefore"></param>
        /// <param name="shippedAfter"></param>
        /// <param name="shipToName"></param>
        /// <returns></returns>
        public IRestResponse<OrderStatusResults> GetOrderStatuses(int pageNumber = 1, int pageSize = 10, DateTime? orderedBefore = null, DateTime? orderedAfter = null, DateTime? shippedBefore = null, DateTime? shippedAfter = null, string shipToName = null)
        {
            var request = new RestRequest("orderstatus", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);


            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);
            if (orderedBefore != null) request.AddParameter("orderedBefore", orderedBefore.Value);
            if (orderedAfter != null) request.AddParameter("orderedAfter", orderedAfter.Value);
            if (shippedBefore != null) request.AddParameter("shippedBefore", shippedBefore.Value);
            if (shippedAfter != null) request.AddParameter("shippedAfter", shippedAfter.Value);
            // A ship-to name that is blank or only whitespace is left out of the query.
            if (!string.IsNullOrWhiteSpace(shipToName)) request.AddParameter("shipToName", shipToName);

            var response = ProcessRequest<OrderStatusResults>(request);
            return response;
        }

        /// <summary>
        /// Retuns an order (along with invoices and packages) by order number
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="orderNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderStatus> GetOrderStatusByOrderNumber(string orderNumber)
        {
            var request = new RestRequest("orderstatus/{orderNumber}", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddUrlSegment("orderNumber", orderNumber);

            var response = ProcessRequest<OrderStatus>(request);
            return response;
        }

        /// <summary>
        /// Returns an order (along with invoices and packages) by external order number
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="externalOrderNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderStatus> GetOrderStatusByExternalOrderNumber(string externalOrderNumber)
        {
            var request = new RestRequest("orderstatus", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("externalOrderNumber", externalOrderNumber);

            var response = ProcessRequest<OrderStatus>(request);
            return response;
        }

        /// <summary>
        /// Looks up one order status by PO number; the value is sent as given.
        /// </summary>
        public IRestResponse<OrderStatus> GetOrderStatusByPoNumber(string poNumber)
        {
            var request = new RestRequest("orderstatus", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("poNumber", poNumber);

            var response = ProcessRequest<OrderStatus>(request);
            return response;
        }

        /// <summary>
        /// Returns order tracking from a tracking number
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="trackingNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderStatus> GetOrderStatusByTrackingNumber(string trackingNumber)
        {
            var request = new RestRequest("orderstatus", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("trackingNumber", trackingNumber);

            var response = ProcessRequest<OrderStatus>(request);
            return response;
        }
    }
}
