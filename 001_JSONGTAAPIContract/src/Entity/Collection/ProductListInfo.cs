/*
 * Summary row of a collection box product as returned by paged queries. It carries the title,
 * links, image, import flag, a decimal price range, the source platform and the creation time.
 */
using System;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    public class ProductListInfo
    {
        public int Id { get; set; }

        public int UserId { get; set; }
        public string ProductTitle { get; set; }
        public string ProductUrl { get; set; }
        public string ProductIdentity { get; set; }
        public string ImageUrl { get; set; }
        public bool IsImport { get; set; }
        public decimal MaxPrice { get; set; }
        public decimal MinPrice { get; set; }
        public PlatFormType Source { get; set; }
        public DateTime CreateTime { get; set; }

    }
}
