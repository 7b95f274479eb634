using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 商品提交状态
    /// </summary>
    public enum SubmitStatusType : byte
    {
        /// <summary>
        /// 未提交
        /// </summary>
        [Display(Name = "未提交")]
        UnSubmit = 0,

        /// <summary>
        /// 已提交
        /// </summary>
        [Display(Name = "已提交")]
        Submit,
        /// <summary>
        /// 部分提交
        /// </summary>
        [Display(Name = "部分提交")]
        PartSubmit,
        /// <summary>
        /// 虚假提交
        /// </summary>
        [Display(Name = "虚假提交")]
        FakeSubmit,
        /// <summary>
        ///  部分虚假提交
        /// </summary>
        [Display(Name = "部分虚假提交")]
        PartFakeSubmit,
    }

}
