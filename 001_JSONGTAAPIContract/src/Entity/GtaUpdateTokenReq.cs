/*
 * Data contract class declaring no members, so it serializes empty.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity
{
    [DataContract]
    public class GtaUpdateTokenReq
    {
    }
}
