/*
 * Carries a category name and optional id, with a ConfigurationType number and the
 * IsSelectCategory and IsConverPrice flags.
 */
using System;

namespace JSON.GTA.API.Contract
{
    public class NationQuoteTempInfo
    {
        public string CategoryName { get; set; }
        public Nullable<long> CategoryId { get; set; }
        public int ConfigurationType { get; set; }
        public Boolean IsSelectCategory { get; set; }
        public Boolean IsConverPrice { get; set; }
    }
}
