/*
 * Flags byte enum whose All is 0, so a value is All only when no bits are set; Dispute is bit 0x1.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    [Flags]
    [DataContract]
    public enum EvaluationKinds : byte
    {
        [EnumMember]
        [Display(Name = "全部订单")]
        All = 0x0,

        [EnumMember]
        [Display(Name = "忽略纠纷订单")]
        Dispute = 0x1
    }
}
