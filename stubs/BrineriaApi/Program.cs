// A small working replacement for the Brineria web service, not the service itself: it serves the
// resources that the client library calls, from the carriers, products, packing slip types and
// orders in data.json, and keeps the orders created through it in memory. Every request needs
// HTTP basic auth with the user and password in appsettings.json, and the Accept header of the
// version the library speaks.
using System.Globalization;
using System.Text;
using System.Text.Json;
using Brineria.API.Client.Model;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var settings = app.Configuration;
var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
var authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{settings["ApiUser"]}:{settings["ApiPassword"]}"));

app.Use(async (context, next) =>
{
    if (context.Request.Headers.Authorization != authorization) context.Response.StatusCode = 401;
    else if (context.Request.Headers.Accept != "application/vnd.brineria.v2+json") context.Response.StatusCode = 406;
    else await next();
});

// The library writes dates and numbers into the query with ToString() in the current culture.
DateTime? Date(string value) => string.IsNullOrEmpty(value) ? null : DateTime.Parse(value, CultureInfo.CurrentCulture);
decimal? Number(string value) => string.IsNullOrEmpty(value) ? null : decimal.Parse(value, NumberStyles.Float, CultureInfo.CurrentCulture);
IResult One<T>(T item) => item == null ? Results.NotFound() : Results.Ok(item);

Dictionary<string, object> Page<T>(string name, IEnumerable<T> items, int pageNumber, int pageSize)
{
    var all = items.ToList();
    return new()
    {
        ["PageNumber"] = pageNumber,
        ["PageSize"] = pageSize,
        ["TotalItems"] = all.Count,
        ["TotalPages"] = (all.Count + pageSize - 1) / pageSize,
        [name] = all.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList(),
    };
}

Product Find(string sku, string upc = null, string manufacturerNumber = null) => data.Products.FirstOrDefault(p =>
    (sku != null && p.Sku == sku) || (upc != null && p.Upc == upc) || (manufacturerNumber != null && p.ManufacturerNumber == manufacturerNumber));

Carrier ToCarrier(CarrierData carrier, decimal? billableWeight = null) => new Carrier
{
    Id = carrier.Id,
    Name = carrier.Name,
    ShippingOptions = carrier.ShippingOptions.Select(option => new ShippingOption
    {
        Id = option.Id,
        Description = option.Description,
        TransitTimeInDays = option.TransitTimeInDays,
        Rate = billableWeight == null ? null : Math.Round(option.BaseRate + option.RatePerPound * billableWeight.Value, 2),
    }).ToList(),
};

Inventory ToInventory(Product product) => product == null ? null : new Inventory
{
    Sku = product.Sku,
    Name = product.Name,
    Upc = product.Upc,
    ManufacturerNumber = product.ManufacturerNumber,
    AvailableQuantity = product.AvailableQuantity ?? 0,
    QuantityOnHand = product.QuantityOnHand ?? 0,
    DateModified = product.DateModified ?? product.DateCreated,
    Sellable = product.Sellable,
};

OrderStatus ToStatus(Order order) => order == null ? null : new OrderStatus
{
    OrderNumber = order.OrderNumber,
    ExternalOrderNumber = order.ExternalOrderNumber,
    PoNumber = order.PoNumber,
    Status = order.Status,
    Carrier = order.Carrier,
    OrderDate = order.OrderDate,
    ShippingAddress = order.ShippingAddress,
    Packages = order.Packages,
    Invoices = order.Invoices.Select(invoice => new InvoiceSummary
    {
        InvoiceNumber = invoice.InvoiceNumber,
        InvoiceDate = invoice.InvoiceDate,
        CarrierName = invoice.CarrierName,
        ShippingCost = invoice.ShippingCost,
        OrderTotal = invoice.OrderTotal,
        ShipDate = invoice.ShipDate,
    }).ToList(),
};

// The order and order status searches: each filter applies when its key is in the query.
List<Order> Filter(IQueryCollection query)
{
    string Get(string key) => query.TryGetValue(key, out var value) ? value.ToString() : null;
    bool Is(string key, string value) => Get(key) is not string wanted || wanted == value;
    DateTime? orderedBefore = Date(Get("orderedBefore")), orderedAfter = Date(Get("orderedAfter"));
    DateTime? shippedBefore = Date(Get("shippedBefore")), shippedAfter = Date(Get("shippedAfter"));
    lock (data.Orders) return data.Orders.Where(order =>
        (orderedBefore == null || order.OrderDate < orderedBefore) && (orderedAfter == null || order.OrderDate > orderedAfter)
        && (shippedBefore == null || order.Invoices.Any(invoice => invoice.ShipDate < shippedBefore))
        && (shippedAfter == null || order.Invoices.Any(invoice => invoice.ShipDate > shippedAfter))
        && (Get("shipToName") is not string name || order.ShippingAddress?.Name?.Contains(name, StringComparison.OrdinalIgnoreCase) == true)
        && (Get("trackingNumber") is not string tracking || order.Packages.Any(package => package.TrackingNumber == tracking))
        && Is("poNumber", order.PoNumber) && Is("externalOrderNumber", order.ExternalOrderNumber) && Is("orderNumber", order.OrderNumber)).ToList();
}

app.MapGet("/carrier", (string destinationCountry, string weight, string height, string width, string length) =>
{
    if (string.IsNullOrEmpty(destinationCountry)) return new CarrierResults { Carriers = data.Carriers.Select(carrier => ToCarrier(carrier)).ToList() };
    var billableWeight = Number(weight) ?? 1;
    if (Number(length) * Number(width) * Number(height) / 139 is decimal dimensionalWeight && dimensionalWeight > billableWeight) billableWeight = dimensionalWeight;
    return new CarrierResults
    {
        Carriers = data.Carriers.Where(carrier => carrier.Countries.Contains(destinationCountry, StringComparer.OrdinalIgnoreCase))
            .Select(carrier => ToCarrier(carrier, billableWeight)).ToList(),
    };
});

app.MapGet("/carrier/{id:guid}", (Guid id) => One(data.Carriers.Where(carrier => carrier.Id == id).Select(carrier => ToCarrier(carrier)).FirstOrDefault()));

app.MapGet("/inventory", (string modifiedAfter, string upc, string manufacturerNumber, string itemIdentifier, int pageNumber = 1, int pageSize = 10) =>
{
    if (upc != null || manufacturerNumber != null || itemIdentifier != null)
        return One(ToInventory(Find(itemIdentifier, upc ?? itemIdentifier, manufacturerNumber ?? itemIdentifier)));
    var after = Date(modifiedAfter);
    return Results.Ok(Page("Inventories", data.Products.Where(product => after == null || product.DateModified > after).Select(ToInventory), pageNumber, pageSize));
});

app.MapGet("/inventory/{sku}", (string sku) => One(ToInventory(Find(sku))));

app.MapPost("/order", (CreateOrderRequest request) =>
{
    var lines = request.CreateOrderRequestLines ?? Array.Empty<CreateOrderRequestLine>();
    var carrier = data.Carriers.FirstOrDefault(c => c.ShippingOptions.Any(option => option.Id == request.ShippingOptionId));
    var missing = new List<string>();
    if (lines.Length == 0) missing.Add("at least one line");
    if (lines.Any(line => Find(line.Sku) == null || line.Quantity <= 0)) missing.Add("a known SKU and a quantity above 0 on every line");
    if (string.IsNullOrWhiteSpace(request.ShippingAddress?.Address1)) missing.Add("a shipping address");
    if (carrier == null) missing.Add("a known shipping option");
    if (string.IsNullOrWhiteSpace(request.ShipToPhoneNumber) && string.IsNullOrWhiteSpace(request.ShipToEmailAddress)) missing.Add("a phone number or an email address");
    if (missing.Count > 0) return Results.BadRequest(new { Message = "The order needs " + string.Join(", ", missing) + "." });

    lock (data.Orders)
    {
        var order = new Order
        {
            OrderNumber = (data.Orders.Max(o => int.Parse(o.OrderNumber)) + 1).ToString(),
            ExternalOrderNumber = request.ExternalOrderNumber,
            PoNumber = request.PoNumber,
            OrderDate = request.OrderDate == default ? DateTime.Now : request.OrderDate,
            OrderNotes = request.OrderNotes,
            Status = "Queued",
            Carrier = carrier.Name,
            ShippingAddress = request.ShippingAddress,
            DeliveryInstructions = request.DeliveryInstructions,
            Invoices = new List<Invoice>(),
            Packages = new List<Package>(),
            OrderLines = lines.Select(line => (line, product: Find(line.Sku))).Select(item => new OrderLine
            {
                Sku = item.product.Sku,
                Upc = item.product.Upc,
                Description = item.product.Description,
                QuantityOrdered = item.line.Quantity,
                UnitOfMeasure = item.line.UnitOfMeasure,
                UnitPrice = item.product.Price ?? 0,
                TotalPrice = (item.product.Price ?? 0) * item.line.Quantity,
                Status = "Queued",
            }).ToList(),
        };
        data.Orders.Add(order);
        return Results.Ok(new CreateOrderResponse { OrderNumber = order.OrderNumber });
    }
});

app.MapGet("/order", (HttpRequest request, string sortBy, int pageNumber = 1, int pageSize = 10) =>
{
    Func<Order, object> key = sortBy switch
    {
        "ExternalOrderNumber" => order => order.ExternalOrderNumber,
        "ShipToName" => order => order.ShippingAddress?.Name,
        "PONumber" => order => order.PoNumber,
        "OrderDate" => order => order.OrderDate,
        _ => order => order.OrderNumber,
    };
    return Page("Orders", Filter(request.Query).OrderBy(key), pageNumber, pageSize);
});

app.MapGet("/order/shipped", (HttpRequest request, int pageNumber = 1, int pageSize = 10) =>
    Page("Orders", Filter(request.Query).Where(order => order.Status == "Shipped"), pageNumber, pageSize));

app.MapGet("/order/queued", (HttpRequest request, int pageNumber = 1, int pageSize = 10) =>
    Page("Orders", Filter(request.Query).Where(order => order.Status is "Queued" or "Preprinted"), pageNumber, pageSize));

app.MapGet("/orderstatus", (HttpRequest request, int pageNumber = 1, int pageSize = 10) =>
    new[] { "externalOrderNumber", "poNumber", "trackingNumber" }.Any(request.Query.ContainsKey)
        ? One(ToStatus(Filter(request.Query).FirstOrDefault()))
        : Results.Ok(Page("OrderStatuses", Filter(request.Query).Select(ToStatus), pageNumber, pageSize)));

app.MapGet("/orderstatus/{orderNumber}", (string orderNumber) =>
{
    lock (data.Orders) return One(ToStatus(data.Orders.FirstOrDefault(order => order.OrderNumber == orderNumber)));
});

app.MapGet("/packingsliptypes", () => data.PackingSlipTypes);

app.MapGet("/product", (string modifiedAfter, string keyword, string manufacturer, string upc, string manufacturerNumber, bool excludeDiscontinued = false, int pageNumber = 1, int pageSize = 10) =>
{
    if (upc != null || manufacturerNumber != null) return One(Find(null, upc, manufacturerNumber));
    var after = Date(modifiedAfter);
    var products = data.Products.Where(product => (after == null || product.DateModified > after)
        && (keyword == null || new[] { product.Name, product.Description, product.ItemDescription }.Concat(product.Keywords ?? new List<string>())
            .Any(text => text?.Contains(keyword, StringComparison.OrdinalIgnoreCase) == true))
        && (manufacturer == null || string.Equals(product.Manufacturer, manufacturer, StringComparison.OrdinalIgnoreCase))
        && !(excludeDiscontinued && product.Discontinued));
    return Results.Ok(Page("Products", products, pageNumber, pageSize));
});

app.MapGet("/product/{sku}", (string sku) => One(Find(sku)));

app.MapGet("/products", (string sku, string upc, string manufacturerNumber) =>
{
    string[] Values(string list) => (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
    return data.Products.Where(product => Values(sku).Contains(product.Sku) || Values(upc).Contains(product.Upc)
        || Values(manufacturerNumber).Contains(product.ManufacturerNumber)).ToList();
});

app.MapGet("/product/{sku}/price", (string sku) => Find(sku) is Product product
    ? Results.Ok(new ProductDiscountedPrice { Sku = product.Sku, DiscountedPrice = product.DiscountedPrice ?? product.Price ?? 0 })
    : Results.NotFound());

app.MapGet("/product/{sku}/image", (string sku, string size) =>
{
    if (Find(sku) is not Product product || !data.Images.TryGetValue(product.Sku, out var images)) return Results.NotFound();
    if (size is not ("micro" or "small" or "medium" or "large")) return Results.BadRequest(new { Message = "The size is one of micro, small, medium, large." });
    string Url(string imageSize, string image) => $"{settings["ImageBaseUrl"]}/{imageSize}/{image}";
    return Results.Ok(new ProductImageUrls
    {
        Sku = product.Sku,
        Main = Url(size, images[0]),
        AlternateImages = images.Skip(1).Select(image => Url(size, image)).ToList(),
        MicroImageUrl = Url("micro", images[0]),
        SmallImageUrl = Url("small", images[0]),
        MediumImageUrl = Url("medium", images[0]),
        LargeImageUrl = Url("large", images[0]),
    });
});

app.Run();

record Data(List<CarrierData> Carriers, List<Product> Products, Dictionary<string, string[]> Images, List<PackingSlipType> PackingSlipTypes, List<Order> Orders);

record CarrierData(Guid Id, string Name, string[] Countries, List<ShippingOptionData> ShippingOptions);

record ShippingOptionData(int Id, string Description, int TransitTimeInDays, decimal BaseRate, decimal RatePerPound);
