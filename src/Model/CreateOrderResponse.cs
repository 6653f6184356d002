using System.Xml.Serialization;

namespace Brineria.API.Client.Model
{
    /// <remarks/>
    public class CreateOrderResponse
    {
        /// <remarks/>
        public string OrderNumber { get; set; }
    }
}
