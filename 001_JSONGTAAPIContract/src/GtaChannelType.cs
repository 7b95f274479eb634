/*
 * Data-contract channel kinds, where Common is 0 (the default) and SmtOnline is 1.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public enum GtaChannelType
    {
        [Display(Name = "普通渠道")]
        [EnumMember]
        Common = 0,

        [Display(Name = "速卖通线上发货渠道")]
        [EnumMember]
        SmtOnline = 1
    }
}
