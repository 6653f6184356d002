// Uses the client library as a caller does, with the app settings in App.config, against the
// stub service started as the README says.
using Brineria.API.Client;
using Brineria.API.Client.Model;
using System;
using System.Net;

// Walks through the client library's endpoint classes in order: it lists five products, reads one
// SKU's stock, prices a 4.5 lb parcel, creates an order for two of that SKU with the first
// shipping option quoted, and reads the new order's status back. Only the product call's status
// code is checked; the later steps read Data directly.
var products = new ProductAPI().GetProducts(1, 5);
if (products.StatusCode != HttpStatusCode.OK)
{
    Console.WriteLine($"The service did not answer: {products.StatusCode} {products.ErrorMessage}");
    // A nonzero exit code tells the caller that the service was unreachable or refused the
    // request.
    return 1;
}
Console.WriteLine($"Products, page 1 of {products.Data.TotalPages} ({products.Data.TotalItems} in all):");
foreach (var product in products.Data.Products) Console.WriteLine($"  {product.Sku}  {product.Name}  {product.Price:0.00}");

var stock = new InventoryAPI().GetInventoryBySku("BR-1001").Data;
Console.WriteLine($"Stock of {stock.Sku}: {stock.AvailableQuantity} available, {stock.QuantityOnHand} on hand");

var rates = new CarrierAPI().GetCarrierRates("US", "WA", "98101", weight: 4.5f, height: 10, width: 8, length: 12).Data;
Console.WriteLine("Shipping rates for a 4.5 lb parcel to Seattle:");
foreach (var carrier in rates.Carriers)
    foreach (var option in carrier.ShippingOptions) Console.WriteLine($"  {carrier.Name} {option.Description}: {option.Rate:0.00} in {option.TransitTimeInDays} days");

// The stub accepts an order only with a known SKU and a positive quantity on each line, an address
// line, a shipping option it knows, and a phone number or an email. Here the SKU comes from the
// stock lookup and the option from the rate lookup.
var created = new OrderAPI().CreateOrder(new CreateOrderRequest
{
    ExternalOrderNumber = "EXAMPLE-" + DateTime.Now.ToString("HHmmss"),
    ShippingAddress = new Address { Name = "Mary Somerville", Address1 = "4 Harbour Street", City = "Seattle", State = "WA", ZipCode = "98101", Country = "US" },
    ShipToEmailAddress = "mary@example.com",
    ShippingOptionId = rates.Carriers[0].ShippingOptions[0].Id,
    CreateOrderRequestLines = new[] { new CreateOrderRequestLine { Sku = stock.Sku, Quantity = 2, UnitOfMeasure = "EA" } },
}).Data;
Console.WriteLine($"Created order {created.OrderNumber}");

var status = new OrderStatusAPI().GetOrderStatusByOrderNumber(created.OrderNumber).Data;
Console.WriteLine($"Order {status.OrderNumber} is {status.Status}, with {status.Carrier}, to {status.ShippingAddress.Name} in {status.ShippingAddress.City}");
return 0;
