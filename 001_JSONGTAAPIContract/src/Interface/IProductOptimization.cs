/*
 * Reads a shop's product ids and sets the optimization flag for a batch of them.
 */
namespace JSON.GTA.API.Contract.Interface
{
    public interface IProductOptimization
    {
        long[] GetList(int shop_id);

        bool SetIsOptimization(int shop_id, long[] product_ids);
    }
}
