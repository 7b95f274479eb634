/*
 * Data contract class declaring no members, so it serializes empty.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class FilterInfo
    {
    }
}
