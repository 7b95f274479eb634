using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 商务部人员（双重关系模型）
    /// </summary>
    [DataContract]
    public class RelationMember
    {
        /// <summary>
        /// 易楚商务人员表Id
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// 业务员昵称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 店铺Id
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }
        /// <summary>
        /// 店铺昵称
        /// </summary>
        [DataMember]
        public string ShopNickname { get; set; }
    }
}
