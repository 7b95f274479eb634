/*
 * A collection list item extended with its product detail as DetailJson text.
 */
namespace JSON.GTA.API.Contract.Entity.Collection
{
    public class ProductInfo : ProductListInfo
    {
        public string DetailJson { get; set; }


    }
}
