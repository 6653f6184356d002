using Brineria.API.Client.Interfaces;
using Brineria.API.Client.Model;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace Brineria.API.Client
{
    /// <summary>
    /// Creates orders and searches them by several identifiers.
    /// </summary>
    public class OrderAPI : BaseAPI, IOrderAPI
    {
        public OrderAPI() : base() { }

        public OrderAPI(string url, string user, string password) : base(url, user, password) { }

        /// <summary>
        /// Creates an order
        /// </summary>
        /// <remarks>Each item on the order along with the shipping address, shipping carrier, and contact information are required for order creation</remarks>
        /// <param name="createOrderRequest"></param>
        /// <returns></returns>
        public IRestResponse<CreateOrderResponse> CreateOrder(CreateOrderRequest createOrderRequest)
        {
            var request = new RestRequest("order", Method.POST);
            request.AddHeader("Accept", RequestAcceptHeader);

            // The body is serialized with Newtonsoft using its defaults, so property names match
            // CreateOrderRequest exactly and nulls are included.
            string json = JsonConvert.SerializeObject(createOrderRequest);

            // With ParameterType.RequestBody, the first argument is the content type and the
            // second is the raw JSON body.
            request.AddParameter("application/json", json, ParameterType.RequestBody);

            var response = ProcessRequest<CreateOrderResponse>(request);
            return response;
        }

        /// <summary>
        /// Returns orders meeting the given filtering criteria
        /// </summary>
        /// <param name="externalOrderNumber"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderedBefore"></param>
        /// <param name="orderedAfter"></param>
        /// <param name="shippedBefore"></param>
        /// <param name="shippedAfter"></param>
        /// <param name="shipToName"></param>
        /// <param name="sortBy">Valid sorting options include: OrderNumber, ExternalOrderNumber, ShipToName, PONumber, OrderDate</param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetOrders(int pageNumber = 1, int pageSize = 10, DateTime? orderedBefore = null, DateTime? orderedAfter = null, DateTime? shippedBefore = null, DateTime? shippedAfter = null, string shipToName = null, string sortBy = null, string poNumber = null, string externalOrderNumber = null, string trackingNumber = null, string orderNumber = null)
        {
            var request = new RestRequest("order", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);

            // Each date bound is sent only when it has a value, so open-ended ranges work by
            // leaving one side null.
            if (orderedBefore != null) request.AddParameter("orderedBefore", orderedBefore.Value);
            if (orderedAfter != null) request.AddParameter("orderedAfter", orderedAfter.Value);
            if (shippedBefore != null) request.AddParameter("shippedBefore", shippedBefore.Value);
            if (shippedAfter != null) request.AddParameter("shippedAfter", shippedAfter.Value);
            if (!string.IsNullOrWhiteSpace(shipToName)) request.AddParameter("shipToName", shipToName);
            // sortBy goes out exactly as given; the doc comment above lists the values the service
            // accepts.
            if (!string.IsNullOrWhiteSpace(sortBy)) request.AddParameter("sortBy", sortBy);
            if (!string.IsNullOrWhiteSpace(poNumber)) request.AddParameter("poNumber", poNumber);
            if (!string.IsNullOrWhiteSpace(externalOrderNumber)) request.AddParameter("externalOrderNumber", externalOrderNumber);
            if (!string.IsNullOrWhiteSpace(trackingNumber)) request.AddParameter("trackingNumber", trackingNumber);
            if (!string.IsNullOrWhiteSpace(orderNumber)) request.AddParameter("orderNumber", orderNumber);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns orders by order number (Read Only)
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetOrdersByOrderNumber(string orderNumber)
        {
            var request = new RestRequest("order", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // Unlike GetOrders, this sends the value even when it is null or empty.
            request.AddParameter("orderNumber", orderNumber);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns orders by external order number
        /// </summary>
        /// <param name="externalOrderNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetOrdersByExternalOrderNumber(string externalOrderNumber)
        {
            var request = new RestRequest("order", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // The value is sent as given, with no check for whitespace.
            request.AddParameter("externalOrderNumber", externalOrderNumber);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns orders by po number
        /// </summary>
        /// <param name="poNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetOrdersByPoNumber(string poNumber)
        {
            var request = new RestRequest("order", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // The value is sent as given, with no check for whitespace.
            request.AddParameter("poNumber", poNumber);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns orders by tracking number (Read Only)
        /// </summary>
        /// <param name="trackingNumber"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetOrdersByTrackingNumber(string trackingNumber)
        {
            var request = new RestRequest("order", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            // The value is sent as given, with no check for whitespace.
            request.AddParameter("trackingNumber", trackingNumber);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns all orders with a status of "Shipped"
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetShippedOrders(int pageNumber = 1, int pageSize = 10)
        {
            // This is a separate resource under "order", not a status filter on the main query.
            var request = new RestRequest("order/shipped", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }

        /// <summary>
        /// Returns all orders that are either queued or preprinted
        /// </summary>
        /// <remarks>This is a Read-Only endpoint</remarks>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public IRestResponse<OrderResults> GetQueuedOrders(int pageNumber = 1, int pageSize = 10)
        {
            var request = new RestRequest("order/queued", Method.GET);
            request.AddHeader("Accept", RequestAcceptHeader);

            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", pageSize);

            var response = ProcessRequest<OrderResults>(request);
            return response;
        }
    }
}
