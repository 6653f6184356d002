/*
 * Wraps one page of products with paging totals; Products is null until assigned.
 */
using System.Collections.Generic;

namespace Brineria.API.Client.Model
{
    public class ProductResults
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int TotalItems { get; set; }

        public int TotalPages { get; set; }

        public List<Product> Products { get; set; }
    }
}
