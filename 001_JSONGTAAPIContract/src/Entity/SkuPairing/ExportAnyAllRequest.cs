/*
 * Empty DataContract class; DataContractSerializer writes no member elements for it.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.SkuPairing
{
    [DataContract]
    public class ExportAnyAllRequest
    {
    }
}
