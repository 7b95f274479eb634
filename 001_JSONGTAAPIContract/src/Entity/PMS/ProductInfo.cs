/*
 * An empty class that shares its name with the collection ProductInfo in another namespace.
 */
namespace JSON.GTA.API.Contract.Entity.PMS
{
    public class ProductInfo
    {
    }
}
