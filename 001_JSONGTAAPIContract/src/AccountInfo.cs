using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
	/// <summary>
	/// 账号信息
	/// </summary>
	[DataContract]
	public class AccountInfo
	{
		/// <summary>
		/// 账号ID
		/// </summary>  
		[DataMember]
		public int AccountId { get; set; }

		/// <summary>
		/// 账号名称
		/// </summary>
		[DataMember]
		public string AccountName { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		[DataMember]
		public string AccountPassword { get; set; }

		/// <summary>
		/// 手机
		/// </summary>
		[DataMember]
		public string Phone { get; set; }

		/// <summary>
		/// 是否验证手机
		/// </summary>
		[DataMember]
		public bool IsVerifyPhone { get; set; }

		/// <summary>
		/// 微信openID
		/// </summary>
		[DataMember]
		public string WeChatOpenId { get; set; }
	}
}
