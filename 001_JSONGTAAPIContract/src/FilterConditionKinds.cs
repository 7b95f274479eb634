/*
 * Serializable match mode for a filter condition: contains (0) or does not contain (1).
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    [Serializable]
    public enum FilterConditionKinds
    {    
        [Display(Name = "包含")]
        Contain = 0,

        [Display(Name = "不包含")]
        NotInclude = 1
    }
}
