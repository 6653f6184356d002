/*
 * Exercises each endpoint class against the stub service, with expectations drawn from the stub's
 * seeded data and from how it filters, prices and pages that data. All tests share one stub, so
 * orders created here stay in its memory. Several order assertions are shaped so that those extra
 * queued orders do not disturb them.
 */
using Brineria.API.Client.Model;
using System.Net;
using Xunit;

namespace Brineria.API.Client.Tests
{
    /// <summary>
    /// One test for each thing the endpoint classes offer, against the stub service's data.
    /// </summary>
    [Collection("Stub")]
    public class EndpointTests
    {
        /// <summary>
        /// Passes every check of the stub's order endpoint. Its one line has a known SKU and
        /// quantity 3, and it gives an email instead of a phone number. Shipping option 1 belongs
        /// to Parcel Post in the stub data, and the rule tests reuse this request.
        /// </summary>
        internal static CreateOrderRequest NewOrder(string externalOrderNumber) => new CreateOrderRequest
        {
            ExternalOrderNumber = externalOrderNumber,
            PoNumber = "PO-" + externalOrderNumber,
            ShippingAddress = new Address { Name = "Mary Somerville", Address1 = "4 Harbour Street", City = "Seattle", State = "WA", ZipCode = "98101", Country = "US" },
            ShipToEmailAddress = "mary@example.com",
            ShippingOptionId = 1,
            CreateOrderRequestLines = new[] { new CreateOrderRequestLine { Sku = "BR-1001", Quantity = 3, UnitOfMeasure = "EA" } },
        };

        [Fact]
        public void ClientSetUp_BothConstructorsAuthenticateWithTheVersionedAcceptHeader()
        {
            // The stub answers 401 without the right basic auth and 406 without the v2 Accept header.
            Assert.Equal(HttpStatusCode.OK, new CarrierAPI().GetCarriers().StatusCode);
            // The parameterless constructor reads the address and credentials from App.config,
            // while this one takes them as arguments.
            Assert.Equal(HttpStatusCode.OK, new CarrierAPI(StubService.Url, "demo", "demo-password").GetCarriers().StatusCode);
        }

        [Fact]
        public void Carriers_AreListedAndFoundById()
        {
            var api = new CarrierAPI();
            var carriers = api.GetCarriers().Data.Carriers;
            // With no destination country, the stub returns every carrier in data order and
            // without rates.
            Assert.Equal(new[] { "Parcel Post", "Swift Freight", "Maple Express" }, carriers.Select(c => c.Name));

            var carrier = api.GetCarrierById(carriers[1].Id).Data;
            Assert.Equal("Swift Freight", carrier.Name);
            Assert.Equal("Overnight", carrier.ShippingOptions.Single().Description);
        }

        [Fact]
        public void ShippingRates_FollowTheDestinationAndTheParcel()
        {
            var api = new CarrierAPI();
            decimal? Ground(CarrierResults results) => results.Carriers.Single(c => c.Name == "Parcel Post").ShippingOptions.Single(o => o.Description == "Ground").Rate;

            var light = api.GetCarrierRates("US", "WA", "98101", weight: 2).Data;
            var heavy = api.GetCarrierRates("US", "WA", "98101", weight: 20).Data;
            // The stub's dimensional weight is length × width × height / 139: 20 × 20 × 20 / 139 ≈
            // 57.55. That exceeds the 2 lb weight, so it becomes the billable weight and raises
            // the rate.
            var bulky = api.GetCarrierRates("US", "WA", "98101", weight: 2, height: 20, width: 20, length: 20).Data;

            // Maple Express drops out because the stub keeps only carriers whose country list
            // contains the destination.
            Assert.Equal(new[] { "Parcel Post", "Swift Freight" }, light.Carriers.Select(c => c.Name));
            // The stub rates each option as base rate plus rate per pound times billable weight,
            // rounded to cents. With no dimensions the volume is null, so the 2 lb weight alone
            // counts.
            Assert.Equal(8.00m, Ground(light));
            Assert.True(Ground(heavy) > Ground(light));
            Assert.True(Ground(bulky) > Ground(light));
            Assert.Empty(api.GetCarrierRates("ZZ", null, null).Data.Carriers);
        }

        [Fact]
        public void InventoryPage_HoldsTheStockOfEveryItem()
        {
            var page = new InventoryAPI().GetInventory(1, 4).Data;

            // Six items at four per page give (6 + 4 − 1) / 4 = 2 pages in integer division.
            Assert.Equal(6, page.TotalItems);
            Assert.Equal(2, page.TotalPages);
            Assert.Equal(4, page.Inventories.Count);
            Assert.Equal(44, page.Inventories.Single(i => i.Sku == "BR-1001").QuantityOnHand);
        }

        [Fact]
        public void OneItemsStock_IsFoundBySkuUpcManufacturerNumberAndIdentifier()
        {
            var api = new InventoryAPI(StubService.Url, "demo", "demo-password");

            Assert.Equal(8, api.GetInventoryBySku("BR-1003").Data.AvailableQuantity);
            Assert.Equal("BR-1003", api.GetInventoryByUpc("012345678929").Data.Sku);
            Assert.Equal("BR-1003", api.GetInventoryByManufactuerNumber("PC-5L").Data.Sku);
            // The stub tries an item identifier as SKU, UPC and manufacturer number alike.
            Assert.Equal("BR-1002", api.GetInventoryByItemIdentifier("DP-200").Data.Sku);
        }

        [Fact]
        public void CreateOrder_TheNewOrderIsFoundQueuedWithPricedLines()
        {
            // A fresh GUID keeps this order apart from orders that other tests leave in the shared
            // stub.
            var externalOrderNumber = "EXT-" + Guid.NewGuid().ToString("N");
            var created = new OrderAPI().CreateOrder(NewOrder(externalOrderNumber));
            Assert.Equal(HttpStatusCode.OK, created.StatusCode);

            // The stub numbers a new order one above the highest existing number, and the
            // order-number filter matches exactly.
            var order = new OrderAPI().GetOrdersByOrderNumber(created.Data.OrderNumber).Data.Orders.Single();
            Assert.Equal("Queued", order.Status);
            Assert.Equal("Parcel Post", order.Carrier);
            var line = order.OrderLines.Single();
            Assert.Equal(12.50m, line.UnitPrice);
            // Prices come from the stub's product data, not from the request: 12.50 × 3 = 37.50.
            Assert.Equal(37.50m, line.TotalPrice);

            var status = new OrderStatusAPI().GetOrderStatusByExternalOrderNumber(externalOrderNumber).Data;
            Assert.Equal(created.Data.OrderNumber, status.OrderNumber);
            Assert.Equal("Queued", status.Status);
        }

        [Fact]
        public void OrderSearch_FiltersSortsAndLooksUpByEachNumber()
        {
            var api = new OrderAPI();

            // The stub's date bounds are strict, and ShipToName sorts by the ship-to name.
            var sorted = api.GetOrders(orderedAfter: new DateTime(2026, 11, 1), orderedBefore: new DateTime(2026, 12, 6), sortBy: "ShipToName").Data;
            Assert.Equal(new[] { "100001", "100003", "100002", "100004" }, sorted.Orders.Select(o => o.OrderNumber));
            // An order matches a ship-date bound when any of its invoices matches, so orders
            // without invoices, such as new ones, never do.
            Assert.Equal("100002", api.GetOrders(shippedAfter: new DateTime(2026, 11, 10)).Data.Orders.Single().OrderNumber);

            Assert.Equal("100002", api.GetOrdersByExternalOrderNumber("EXT-5002").Data.Orders.Single().OrderNumber);
            Assert.Equal("100003", api.GetOrdersByPoNumber("PO-7003").Data.Orders.Single().OrderNumber);
            Assert.Equal("100001", api.GetOrdersByTrackingNumber("PP100000000001").Data.Orders.Single().OrderNumber);
        }

        [Fact]
        public void ShippedAndQueuedOrders_AreSeparated()
        {
            var api = new OrderAPI();

            // Created orders start Queued, so other tests never add to this list.
            Assert.Equal(new[] { "100001", "100002" }, api.GetShippedOrders().Data.Orders.Select(o => o.OrderNumber));
            // A page of 50 keeps the seeded orders on page one, however many orders other tests
            // add. The stub's queued list also takes Preprinted orders.
            var queued = api.GetQueuedOrders(1, 50).Data.Orders;
            Assert.Contains(queued, o => o.OrderNumber == "100003" && o.Status == "Queued");
            Assert.Contains(queued, o => o.OrderNumber == "100004" && o.Status == "Preprinted");
            Assert.DoesNotContain(queued, o => o.Status == "Shipped");
        }

        [Fact]
        public void OrderStatus_ComesWithPackagesAndInvoices()
        {
            var api = new OrderStatusAPI();

            // Without an external order number, PO number or tracking number in the query, the
            // stub answers a page of statuses. shipToName matches any part of the name, ignoring
            // case.
            var status = api.GetOrderStatuses(shippedAfter: new DateTime(2026, 11, 1), shipToName: "Grace").Data.OrderStatuses.Single();
            Assert.Equal("100002", status.OrderNumber);
            Assert.Equal("SF200000000002", status.Packages.Single().TrackingNumber);
            Assert.Equal(87.75m, status.Invoices.Single().OrderTotal);

            Assert.Equal("Preprinted", api.GetOrderStatusByOrderNumber("100004").Data.Status);
            // When one of those keys is in the query, the stub returns the first matching status
            // alone instead of a page.
            Assert.Equal("100001", api.GetOrderStatusByExternalOrderNumber("EXT-5001").Data.OrderNumber);
            Assert.Equal("100003", api.GetOrderStatusByPoNumber("PO-7003").Data.OrderNumber);
            Assert.Equal("INV-9001", api.GetOrderStatusByTrackingNumber("PP100000000001").Data.Invoices.Single().InvoiceNumber);
        }

        [Fact]
        public void PackingSlipTypes_AreListed()
        {
            Assert.Equal(new[] { "Standard", "Gift", "Branded" }, new PackingSlipAPI().GetPackingSlipTypes().Data.Select(t => t.Name));
        }

        [Fact]
        public void ProductSearch_ByKeywordAndManufacturer()
        {
            var api = new ProductAPI();

            // The keyword matches part of the name, description, item description or keywords,
            // ignoring case.
            Assert.Equal("BR-1003", api.GetProducts(1, 10, keyword: "crock").Data.Products.Single().Sku);
            Assert.Equal(new[] { "BR-1004", "BR-0900" }, api.GetProducts(1, 10, manufacturer: "Kitchen Works").Data.Products.Select(p => p.Sku));
        }

        [Fact]
        public void ProductLookup_OneBySkuUpcOrManufacturerNumberAndSeveralBySkus()
        {
            var api = new ProductAPI(StubService.Url, "demo", "demo-password");

            Assert.Equal("Pickling Crock, 5 L", api.GetProductBySku("BR-1003").Data.Name);
            Assert.Equal("BR-1002", api.GetProductByUpc("012345678912").Data.Sku);
            Assert.Equal("BR-1005", api.GetProductByManufacturerNumber("FW-4").Data.Sku);
            // Matches come back in the stub's data order, not in the order the SKUs were asked
            // for.
            Assert.Equal(new[] { "BR-1001", "BR-1005" }, api.GetProductsBySku(new[] { "BR-1005", "BR-1001" }).Data.Select(p => p.Sku));
        }

        [Fact]
        public void DiscountedPrice_IsTheProductsDiscount()
        {
            // The stub falls back to the list price, then to 0, when a product has no discounted
            // price.
            Assert.Equal(11.25m, new ProductAPI().GetDiscountedPrice("BR-1001").Data.DiscountedPrice);
        }

        [Fact]
        public void ProductImage_UrlsAreAtTheAskedSize()
        {
            var urls = new ProductAPI().GetProductImage("BR-1003", ProductImageSize.Medium).Data;

            Assert.EndsWith("/medium/br-1003.jpg", urls.Main);
            Assert.EndsWith("/medium/br-1003-lid.jpg", urls.AlternateImages.Single());
            // The size-named URLs always use the first image, whatever size was asked.
            Assert.EndsWith("/micro/br-1003.jpg", urls.MicroImageUrl);
            Assert.EndsWith("/large/br-1003.jpg", urls.LargeImageUrl);
        }
    }
}
