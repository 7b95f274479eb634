/*
 * Saves a single ProductInfo and reports the outcome as a bool.
 */
using JSON.GTA.API.Contract.Entity.PMS;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IProductCollectionBox
    {
        bool SaveProduct(ProductInfo productInfo);
    }
}
