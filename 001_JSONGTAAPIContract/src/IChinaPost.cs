/*
 * Empty interface; a class can implement it without adding members.
 */
namespace JSON.GTA.API.Contract
{
    public interface IChinaPost
    {
    }
}
