/*
 * Describes an account built through a single constructor that checks and normalises its input.
 * Id, Account and Shops have private setters, so that constructor fixes them. The parent link,
 * enabled flag, password, phone and verification flag can still be changed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// GTA账户信息
    /// </summary>
    [DataContract]
    public class ErpMemberInfo
    {
        /// <summary>
        /// 新建GTA账户信息
        /// </summary>
        /// <param name="account">账户账户</param>
        /// <param name="password">账户密码</param>
        /// <param name="phone">账户手机号</param>
        /// <param name="isVerifyPhone">账户手机是否已验证</param>
        /// <param name="shops">账户拥有的平台信息</param>
        public ErpMemberInfo(string account, int id, string password, string phone, bool isVerifyPhone, IList<ShopInfo> shops)
        {
            // Only the account is checked here. The password must also be non-null, because Trim
            // is called on it below.
            if (string.IsNullOrWhiteSpace(account))
            {
                throw new ArgumentNullException(nameof(account));
            }

            Id = id;
            // The account is stored trimmed and lower-cased, so " Admin " becomes "admin".
            Account = account.Trim().ToLower();
            // The password is trimmed and upper-cased here, so " ab12 " becomes "AB12". The public
            // Password setter does no such normalisation.
            Password = password.Trim().ToUpper();
            Phone = phone;
            IsVerifyPhone = isVerifyPhone;

            // For a null or empty list, Shops stays null instead of holding an empty collection.
            if (shops != null && shops.Count > 0)
            {
                // ReadOnlyCollection wraps the caller's list without copying it, so later changes
                // to that list show through Shops.
                Shops = new ReadOnlyCollection<ShopInfo>(shops);
            }
        }

        /// <summary>
        /// 账户的Id
        /// </summary>
        [DataMember]
        public int Id { get; private set; }

        /// <summary>
        /// 账户的父级Id
        /// </summary>
        [DataMember]
        public int ParentId { get; set; }

        /// <summary>
        /// 账户的父级账户
        /// </summary>
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// 账户的账户
        /// </summary>
        [DataMember]
        public string Account { get; private set; }

        /// <summary>
        /// 账户可用
        /// </summary>
        [DataMember]
        public bool IsEnable { get; set; }

        /// <summary>
        /// 账户账户的密码
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// 账户账户绑定的手机号
        /// </summary>
        [DataMember]
        public string Phone { get; set; }

        /// <summary>
        /// 账户账户绑定的手机是否已验证
        /// </summary>
        [DataMember]
        public bool IsVerifyPhone { get; set; }

        /// <summary>
        /// 账户账户拥有的平台信息
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<ShopInfo> Shops { get; private set; }
    }
}
