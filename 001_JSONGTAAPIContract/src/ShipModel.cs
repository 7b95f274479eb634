/*
 * Data contract holding ShipOrders strings and one Package with its PackageDetail array.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class ShipModel
    {
        [DataMember]
        public string[] ShipOrders { get; set; }

        [DataMember]
        public Package Package { get; set; }
    }
}
