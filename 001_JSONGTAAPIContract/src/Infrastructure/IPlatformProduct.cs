/*
 * Empty interface; a class can implement it without adding members.
 */
namespace JSON.GTA.API.Infrastructure
{
    public interface IPlatformProduct
    {
    }
}
