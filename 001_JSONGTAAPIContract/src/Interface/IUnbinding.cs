/*
 * Saves an unbinding reason record through one call that returns a bool.
 */
using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IUnbinding
    {
        bool Save(UnbindingReasonInfo unbindingReasonInfo);
    }
}
