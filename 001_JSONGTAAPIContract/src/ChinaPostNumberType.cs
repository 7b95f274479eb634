/*
 * Data-contract enum of three number types, each serialized by its EnumMember value as the string
 * "1", "2" or "3" and shown by its Display name.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public enum ChinaPostNumberType
    {
        /// <summary>
        /// 普通型
        /// </summary>
        [EnumMember(Value = "1")] [Display(Name = "普通型")] General = 1,
        /// <summary>
        /// 增强型
        /// </summary>
        [EnumMember(Value = "2")] [Display(Name = "增强型")] Enhanced = 2,
        /// <summary>
        /// 平常型
        /// </summary>
        [EnumMember(Value = "3")] [Display(Name = "平常型")] Usually = 3
    }
}
