/*
 * Byte enum of buyer level-score bands for filtering: None (0) means all buyers, and 1 to 5 pick
 * rising bands, e.g. 2 is scores 6–8.
 */
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    public enum FilterFidldForBuyer : byte
    {
        [Display(Name = "所有买家")]
        None = 0,

        [Display(Name = "等级评分3-5")]
        LevelScore3_5 = 1,

        [Display(Name = "等级评分6-8")]
        LevelScore6_8 = 2,

        [Display(Name = "等级评分9-11")]
        LevelScore9_11 = 3,

        [Display(Name = "等级评分12-14")]
        LevelScore12_14 = 4,

        [Display(Name = "等级评分15")]
        LevelScore15 = 5
    }
}
