/*
 * Checks the client's failure paths and narrower filters against the stub: an empty app setting, a
 * wrong password, a lookup that finds nothing, a refused order, the last page, and the date,
 * discontinued and batch filters.
 */
using Brineria.API.Client.Model;
using System.Configuration;
using System.Net;
using Xunit;

namespace Brineria.API.Client.Tests
{
    /// <summary>
    /// The rules and error paths that the endpoint calls rest on.
    /// </summary>
    [Collection("Stub")]
    public class RuleTests
    {
        [Fact]
        public void EmptyAppSetting_ThrowsAtConstruction()
        {
            var password = ConfigurationManager.AppSettings["BrineriaApiPassword"];
            try
            {
                // The finally block restores the setting because the other tests in the shared
                // collection build clients from it.
                ConfigurationManager.AppSettings.Set("BrineriaApiPassword", "");
                Assert.Contains("BrineriaApiPassword", Assert.Throws<ApplicationException>(() => new OrderAPI()).Message);
            }
            finally
            {
                ConfigurationManager.AppSettings.Set("BrineriaApiPassword", password);
            }
        }

        [Fact]
        public void WrongPassword_ComesBackAs401InTheResponse()
        {
            // The stub answers 401 to a wrong password, and the call returns that status in the
            // response instead of throwing.
            var response = new ProductAPI(StubService.Url, "demo", "wrong").GetProductBySku("BR-1001");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void LookupMatchingNothing_ComesBackAs404()
        {
            // No product has this UPC, so the stub's lookup finds nothing and answers 404.
            Assert.Equal(HttpStatusCode.NotFound, new InventoryAPI().GetInventoryByUpc("000000000000").StatusCode);
        }

        [Fact]
        public void OrderWithoutShippingAddress_IsRefused()
        {
            var order = EndpointTests.NewOrder("EXT-NO-ADDRESS");
            order.ShippingAddress = null;

            var response = new OrderAPI().CreateOrder(order);

            // The stub reads the address line through the null address and answers 400 with a
            // message naming each missing part. It adds no order in that case.
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("shipping address", response.Content);
            Assert.Empty(new OrderAPI().GetOrdersByExternalOrderNumber("EXT-NO-ADDRESS").Data.Orders);
        }

        [Fact]
        public void Paging_TheLastPageHoldsTheRest()
        {
            var page = new ProductAPI().GetProducts(2, 4).Data;

            Assert.Equal(2, page.PageNumber);
            // Page 2 at four per page skips four of the six products and holds the last two.
            Assert.Equal(2, page.TotalPages);
            Assert.Equal(new[] { "BR-1005", "BR-0900" }, page.Products.Select(p => p.Sku));
        }

        [Fact]
        public void ModifiedAfterAndExcludeDiscontinued_NarrowTheResults()
        {
            var changed = new InventoryAPI().GetInventory(1, 10, new DateTime(2026, 10, 15)).Data;
            // Products with no modified date drop out, because a null date never compares greater.
            Assert.Equal(new[] { "BR-1002", "BR-1004" }, changed.Inventories.Select(i => i.Sku));

            var current = new ProductAPI().GetProducts(1, 10, manufacturer: "Kitchen Works", excludeDiscontinued: true).Data;
            Assert.Equal("BR-1004", current.Products.Single().Sku);
        }

        [Fact]
        public void BatchLookups_ReturnEveryMatchOfSeveralValues()
        {
            var api = new ProductAPI();

            var byUpc = api.GetProductsByUpc(new[] { "012345678905", "012345678950", "000000000000" }).Data;
            // The stub splits each list on commas, and an unknown value adds nothing. Results keep
            // data order.
            Assert.Equal(new[] { "BR-1001", "BR-0900" }, byUpc.Select(p => p.Sku));
            var byManufacturerNumber = api.GetProductsByManufacturerNumber(new[] { "PC-5L", "BB-2" }).Data;
            Assert.Equal(new[] { "BR-1003", "BR-1004" }, byManufacturerNumber.Select(p => p.Sku));
        }
    }
}
