/*
 * Byte data-contract error codes whose values are not in declared order: Unlicensed is 255, and
 * UnAuthAlibaba, listed after it, is 8.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public enum ErrorType : byte
    {
        [EnumMember] InvalidSignature = 0,
        [EnumMember] Normal = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] NoData = 3,
        [EnumMember] Conflict = 4,
        [EnumMember] NoMoney = 5,
        [EnumMember] NoPurchase = 6,
        [EnumMember] ParameterEmptyError = 7,
        [EnumMember] Unlicensed = 255,
        [EnumMember] UnAuthAlibaba = 8,
    }
}
