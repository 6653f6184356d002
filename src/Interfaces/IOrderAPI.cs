/*
 * Declares order operations: creating an order from a request object, and querying orders through
 * one paged call taking every filter or through single-identifier lookups that still return an
 * OrderResults collection.
 */
using Brineria.API.Client.Model;
using RestSharp;
using System;

namespace Brineria.API.Client.Interfaces
{
    public interface IOrderAPI
    {
        IRestResponse<CreateOrderResponse> CreateOrder(CreateOrderRequest createOrderRequest);

        /// <summary>
        /// No parameter has a default here, so callers must supply every date and string argument
        /// explicitly.
        /// </summary>
        IRestResponse<OrderResults> GetOrders(int pageNumber, int pageSize, DateTime? orderedBefore, DateTime? orderedAfter, DateTime? shippedBefore, DateTime? shippedAfter, string shipToName, string sortBy, string poNumber, string externalOrderNumber, string trackingNumber, string orderNumber);

        IRestResponse<OrderResults> GetOrdersByOrderNumber(string orderNumber);

        IRestResponse<OrderResults> GetOrdersByExternalOrderNumber(string externalOrderNumber);

        IRestResponse<OrderResults> GetOrdersByPoNumber(string poNumber);

        IRestResponse<OrderResults> GetOrdersByTrackingNumber(string trackingNumber);
    }
}
