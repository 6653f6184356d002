/*
 * Declares order status lookups by order number, external order number, PO number or tracking
 * number, each yielding one OrderStatus inside a RestSharp response.
 */
using Brineria.API.Client.Model;
using RestSharp;

namespace Brineria.API.Client.Interfaces
{
    public interface IOrderStatusAPI
    {
        IRestResponse<OrderStatus> GetOrderStatusByOrderNumber(string orderNumber);

        IRestResponse<OrderStatus> GetOrderStatusByExternalOrderNumber(string externalOrderNumber);

        IRestResponse<OrderStatus> GetOrderStatusByPoNumber(string poNumber);

        IRestResponse<OrderStatus> GetOrderStatusByTrackingNumber(string trackingNumber);
    }
}
