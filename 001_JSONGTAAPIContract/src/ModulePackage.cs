/*
 * Describes a purchasable module package. Its id, title, summary and price options are fixed at
 * construction, while the three QR and payment support flags can be set afterwards.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class ModulePackage
    {
        public ModulePackage(int id, string title, string summary, ModulePackageItem[] items)
        {
            this.Id = id;
            this.Title = title;
            this.Summary = summary;
            this.Items = items;
        }

        [DataMember]
        public int Id { get; private set; }

        [DataMember]
        public string Title { get; private set; }

        [DataMember]
        public string Summary { get; private set; }

        /// <summary>
        /// Holds the array passed to the constructor, so later changes to that array show here.
        /// </summary>
        [DataMember]
        public ModulePackageItem[] Items { get; private set; }


        [DataMember]
        public bool SupportWeiXinQR { get; set; }

        [DataMember]
        public bool SupportAliPayQR { get; set; }

        [DataMember]
        public bool SupportAliPay { get; set; }
    }
}
