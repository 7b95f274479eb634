/*
 * Wraps a remote logistics service behind the ILogistics contract. Each operation method turns its
 * arguments into string values in a NameValueCollection: scalars through ToString and objects
 * through ContractHelper.Serialize. It then passes them to ContractHelper.ExecMethod along with
 * the handler address, a fixed operation name and the stored member, and converts the reply with
 * ContractHelper.Deserialize into the declared return type. The only shared state is the two
 * readonly fields set by the constructor, so calls need no particular order and keep nothing
 * between them. Most methods reject a null object or a non-positive id before any request is
 * built.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Logistics;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 物流服务客户端
    /// </summary>
    public class LogisticsClient : ILogistics
    {
        /// <summary>
        /// Value handed unchanged to ExecMethod on every call. It is assigned only in the
        /// constructor and is readonly, so one instance always sends the same member.
        /// </summary>
        private readonly MemberInfo _member;
        /// <summary>
        /// Complete handler address, fixed at construction. Every request goes to this single
        /// endpoint and differs only in the operation string and the parameters.
        /// </summary>
        private readonly string _serviceUrl;
        /// <summary>
        /// Neither argument is checked. A null serviceUrl concatenates as an empty string, which
        /// leaves just the handler file name, and a null member is stored as given.
        /// </summary>
        public LogisticsClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended with no separator, so the base must already end in '/'.
            // For example, a base of "svc/" gives "svc/Logistics.ashx", while "svc" gives
            // "svcLogistics.ashx".
            _serviceUrl = serviceUrl + "Logistics.ashx";
            _member = member;
        }
        /// <summary>
        /// 删除账号
        /// </summary>
        /// <param name="seqId">账号ID</param>
        public Boolean DeleteAccount(Int64 seqId)
        {
            // Ids of zero or below throw ArgumentNullException here, before any collection is
            // built. As a result, the service only ever receives positive seqId values from this
            // method.
            if (seqId <= 0) throw new ArgumentNullException("seqId");
            // The id is sent as its decimal text under the key "seqId", so 42 goes out as "42".
            // Negative values, which would carry a culture-dependent sign, never reach this line.
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            // The request is identified by this string, not by the C# method name. Renaming the
            // method leaves the wire call unchanged, and changing the string changes what is
            // invoked.
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeleteAccount", _member, paras);
            // The reply text is read back as a Boolean and returned directly. No other
            // interpretation of the result happens on this side.
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 删除地址
        /// </summary>
        /// <param name="seqId">地址ID</param>
        public Boolean DeleteAddress(Int64 seqId)
        {
            // Same positive-id rule and "seqId" key as DeleteAccount. Only the operation string
            // "DeleteAddress" tells the two requests apart.
            if (seqId <= 0) throw new ArgumentNullException("seqId");
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeleteAddress", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 删除规则接口
        /// </summary>
        /// <param name="seqId">规则ID</param>
        /// <returns>是否删除成功</returns>
        public Boolean DeleteRule(Int64 seqId)
        {
            // Guard and payload are identical to the other seqId deletes. The Boolean result is
            // documented as whether the rule was removed.
            if (seqId <= 0) throw new ArgumentNullException("seqId");
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeleteRule", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 获取指定的用户账号信息
        /// </summary>
        /// <param name="seqId">账号ID</param>
        public LogisticsClientAccount GetAccount(Int64 seqId)
        {
            // A non-positive seqId is refused before the lookup, so an id of 0 can never be used
            // to fetch an account.
            if (seqId <= 0) throw new ArgumentNullException("seqId");
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            // Single-record read that uses the ExecMethod overload without a ResultType argument,
            // unlike the list reads that follow.
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAccount", _member, paras);
            return ContractHelper.Deserialize<LogisticsClientAccount>(result);
        }
        /// <summary>
        /// 获取发货人账号列表
        /// </summary>
        /// <param name="logisticsCompany">物流公司ID</param>
        /// <returns>物流公司发货人账号列表</returns>
        public LogisticsClientAccount[] GetAccounts(Int32 logisticsCompany)
        {
            // The company id is an Int32 and must be at least 1. Zero or negative values throw
            // before anything is sent.
            if (logisticsCompany <= 0) throw new ArgumentNullException("logisticsCompany");
            var paras = new NameValueCollection { { "logisticsCompany", logisticsCompany.ToString() } };
            // The fifth argument is the List member of ContractHelper.ResultType cast to Int32.
            // Within this class, only GetAccounts, GetAddresses, GetRules and GetRule pass this
            // argument.
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAccounts", _member, paras, (Int32)ContractHelper.ResultType.List);
            return ContractHelper.Deserialize<LogisticsClientAccount[]>(result);
        }
        /// <summary>
        /// 获取用户地址
        /// </summary>
        /// <param name="type">地址类型</param>
        public LogisticsAddress[] GetAddresses(LogisticsAddressType type)
        {
            // The type is not range checked. Enum.ToString sends a defined member by its name,
            // while a value cast from an undefined number goes out as its digits.
            var paras = new NameValueCollection { { "type", type.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAddresses", _member, paras, (Int32)ContractHelper.ResultType.List);
            return ContractHelper.Deserialize<LogisticsAddress[]>(result);
        }
        /// <summary>
        /// 获取物流助手规则列表
        /// </summary>
        /// <param name="type">店铺类型</param>
        public LogisticsRule[] GetRules(JSON.GW.API.WeChat.Entity.ShopType type)
        {
            // ShopType.Unknown is the only value refused, and it throws
            // ArgumentOutOfRangeException. Every other member, defined or not, is sent by its
            // ToString text.
            if (type == JSON.GW.API.WeChat.Entity.ShopType.Unknown) throw new ArgumentOutOfRangeException("type");
            var paras = new NameValueCollection { { "type", type.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetRules", _member, paras, (Int32)ContractHelper.ResultType.List);
            return ContractHelper.Deserialize<LogisticsRule[]>(result);
        }

        /// <summary>
        /// 获取物流助手规则
        /// </summary>
        public LogisticsRule GetRule(long seqId)
        {
            // The id check here throws ArgumentOutOfRangeException for zero or negative seqId,
            // matching GetRules rather than the id checks used in most of the class.
            if (seqId <= 0) throw new ArgumentOutOfRangeException("seqId");
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetRule", _member, paras, (Int32)ContractHelper.ResultType.List);
            return ContractHelper.Deserialize<LogisticsRule>(result);
        }
        /// <summary>
        /// 插入账号
        /// </summary>
        /// <param name="account">账号</param>
        /// <returns>新建的账号ID</returns>
        public Int64 InsertAccount(LogisticsClientAccount account)
        {
            // Only a null account is rejected. The record's fields are not inspected on this side
            // before serialization.
            if (account == null) throw new ArgumentNullException("account");
            // The whole object is serialized into one string under the key "account", so the
            // request carries a single field however many properties the type has.
            var paras = new NameValueCollection { { "account", ContractHelper.Serialize<LogisticsClientAccount>(account) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "InsertAccount", _member, paras);
            // The reply is read as an Int64, documented as the id of the new account.
            return ContractHelper.Deserialize<Int64>(result);
        }
        /// <summary>
        /// 插入地址
        /// </summary>
        /// <param name="address">地址</param>
        /// <returns>新建的地址ID</returns>
        public Int64 InsertAddress(LogisticsAddress address)
        {
            if (address == null) throw new ArgumentNullException("address");
            // The address is serialized whole under "address". InsertAddress and UpdateAddress
            // share this exact payload shape.
            var paras = new NameValueCollection { { "address", ContractHelper.Serialize<LogisticsAddress>(address) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "InsertAddress", _member, paras);
            return ContractHelper.Deserialize<Int64>(result);
        }
        /// <summary>
        /// 创建规则
        /// </summary>
        /// <param name="rule">规则信息</param>
        /// <returns>创建成功返回规则ID</returns>
        public Int64 InsertRule(LogisticsRule rule)
        {
            if (rule == null) throw new ArgumentNullException("rule");
            // The rule travels as one serialized value under "rule", the same key UpdateRule uses.
            var paras = new NameValueCollection { { "rule", ContractHelper.Serialize<LogisticsRule>(rule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "InsertRule", _member, paras);
            // This method reads an Int64 like the other Insert methods in this group. The
            // AddConfig, Add, AddAccount, AddRule and AddRuleNew methods further down read an
            // Int32 instead.
            return ContractHelper.Deserialize<Int64>(result);
        }
        /// <summary>
        /// 更新账户
        /// </summary>
        /// <param name="account">账户</param>
        public Boolean UpdateAccount(LogisticsClientAccount account)
        {
            if (account == null) throw new ArgumentNullException("account");
            // The payload is identical to InsertAccount's; only the operation string differs
            // between creating and updating.
            var paras = new NameValueCollection { { "account", ContractHelper.Serialize<LogisticsClientAccount>(account) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateAccount", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 更新地址
        /// </summary>
        /// <param name="address">地址</param>
        public Boolean UpdateAddress(LogisticsAddress address)
        {
            if (address == null) throw new ArgumentNullException("address");
            // Same key and serialization as InsertAddress. The Boolean reply is returned
            // unchanged.
            var paras = new NameValueCollection { { "address", ContractHelper.Serialize<LogisticsAddress>(address) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateAddress", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 更新规则
        /// </summary>
        /// <param name="rule">规则信息</param>
        /// <returns>是否更新成功</returns>
        public Boolean UpdateRule(LogisticsRule rule)
        {
            if (rule == null) throw new ArgumentNullException("rule");
            // Mirrors InsertRule's payload, but returns a Boolean instead of an id.
            var paras = new NameValueCollection { { "rule", ContractHelper.Serialize<LogisticsRule>(rule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateRule", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        #region ==2016-02-22 新增代码==
        /// <summary>
        /// Takes no arguments and calls the ExecMethod overload that has no parameter collection.
        /// By contrast, GetAllLogisticsChannel passes an empty one.
        /// </summary>
        public LogisticsAddress[] GetAllAddress()
        {

            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllAddress", _member);
            return ContractHelper.Deserialize<LogisticsAddress[]>(result);
        }
        /// <summary>
        /// Nothing but the member is sent. The reply is read as a single LogisticsAddress rather
        /// than an array.
        /// </summary>
        public LogisticsAddress GetDefaultAddress()
        {
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetDefaultAddress", _member);
            return ContractHelper.Deserialize<LogisticsAddress>(result);
        }
        public bool UpdateDefaultAddress(long seqId)
        {
            // Uses the same positive seqId guard as the other address methods. The id is the only
            // value the request carries.
            if (seqId <= 0) throw new ArgumentNullException("seqId");
            var paras = new NameValueCollection { { "seqId", seqId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateDefaultAddress", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        #region 3.0ASPX页面开发新增的接口
        /// <summary>
        /// 增加或修改物流信息
        /// </summary>
        /// <param name="logistics">物流信息，logisticsCompany 为0为新增,大于0为修改</param>
        /// <returns>是否添加修改成功</returns>
        public bool InsertOrUpdateChannel(LogisticsChannelInfo logistics)
        {
            // The client never reads logisticsCompany, so the add-or-edit choice described for it
            // is not made here. The object is serialized as given.
            if (logistics == null) throw new ArgumentNullException("logistics");
            var paras = new NameValueCollection { { "logistics", ContractHelper.Serialize<LogisticsChannelInfo>(logistics) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "InsertOrUpdateChannel", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 批量增加或修改物流信息
        /// </summary>
        /// <param name="logistics">物流信息，logisticsCompany 为0为新增,大于0为修改</param>
        /// <returns>是否添加修改成功</returns>
        public bool InsertOrUpdateChannel(List<LogisticsChannelInfo> logistics)
        {
            // This List overload sends the operation "BatchInsertOrUpdateChannel", not its own
            // method name. A null list throws, but an empty list is serialized and sent.
            if (logistics == null) throw new ArgumentNullException("logistics");
            // The entire list becomes one serialized string under "logistics", the same key the
            // single-item overload uses.
            var paras = new NameValueCollection { { "logistics", ContractHelper.Serialize<List<LogisticsChannelInfo>>(logistics) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "BatchInsertOrUpdateChannel", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 获取所有的物流通道信息
        /// </summary>
        /// <returns>所有的物流通道信息记录</returns>
        public LogisticsChannelInfo[] GetAllLogisticsChannel()
        {
            // An empty collection is built so that the four-argument ExecMethod overload is used
            // even though no parameters exist.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllLogisticsChannel", _member, paras);
            return ContractHelper.Deserialize<LogisticsChannelInfo[]>(result);
        }




        /// <summary>
        /// 获取物流通道信息
        /// </summary> 
        /// <returns>物流通道信息</returns>
        public Entity.LogisticsManager[] GetList()
        {
            // Uses the same empty-collection pattern, but reads LogisticsManager records from the
            // "GetList" operation.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsManager[]>(result);
        }

        /// <summary>
        /// 获取物流通道配置信息
        /// </summary> 
        /// <returns>物流通道配置信息</returns>
        public Entity.LogisticsConfiguration[] GetConfigList()
        {
            // Configuration records come back as an array of LogisticsConfiguration from
            // "GetConfigList", with no parameters sent.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetConfigList", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsConfiguration[]>(result);
        }

        /// <summary>
        /// 增加物流通道配置信息
        /// </summary>
        /// <param name="logistics">物流信息</param>
        public int AddConfig(Entity.LogisticsConfiguration logistics)
        {
            // A null configuration is refused. Otherwise the object is serialized under
            // "logistics" and the Int32 in the reply is returned.
            if (logistics == null) throw new ArgumentNullException("logistics");
            var paras = new NameValueCollection { { "logistics", ContractHelper.Serialize<Entity.LogisticsConfiguration>(logistics) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "AddConfig", _member, paras);
            return ContractHelper.Deserialize<Int32>(result);
        }

        /// <summary>
        /// 增加物流通道信息
        /// </summary>
        /// <param name="logistics">物流信息</param>
        public int Add(Entity.LogisticsManager logistics)
        {
            // Here the bare operation name "Add" creates channel records. Accounts and rules use
            // AddAccount and AddRule instead.
            if (logistics == null) throw new ArgumentNullException("logistics");
            var paras = new NameValueCollection { { "logistics", ContractHelper.Serialize<Entity.LogisticsManager>(logistics) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "Add", _member, paras);
            return ContractHelper.Deserialize<Int32>(result);
        }

        /// <summary>
        /// 修改物流通道信息
        /// </summary>
        /// <param name="logistics">物流信息</param>
        /// <returns>是否修改成功</returns>
        public bool Update(Entity.LogisticsManager logistics)
        {
            if (logistics == null) throw new ArgumentNullException("logistics");
            // Same key and serialization as Add. The result is read as a Boolean rather than an
            // Int32.
            var paras = new NameValueCollection { { "logistics", ContractHelper.Serialize<Entity.LogisticsManager>(logistics) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "Update", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 删除物流通道信息
        /// </summary>
        ///  <param name="id">记录Id</param>
        /// <returns>是否删除成功</returns>
        public bool SetDelete(int id)
        {
            // This id is an Int32, not the Int64 seqId of the older methods. Zero or below throws
            // before sending.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetDelete", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 是否启用物流通道信息
        /// </summary>
        ///  <param name="id">记录Id</param>
        ///  <param name="isEnable">是否启用</param>
        /// <returns>是否启用物流通道信息成功</returns>
        public bool SetEnable(int id, bool isEnable)
        {
            if (id <= 0) throw new ArgumentNullException("id");
            // isEnable is sent as Boolean.ToString output, that is "True" or "False", next to the
            // id text.
            var paras = new NameValueCollection { { "id", id.ToString() }, { "isEnable", isEnable.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetEnable", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }



        /// <summary>
        /// 获取物流公司账号列表
        /// </summary> 
        /// <returns>账号列表</returns>
        public Entity.LogisticsCompanyAccount[] GetAllAccounts()
        {
            // Reads every LogisticsCompanyAccount from "GetAllAccounts" and sends an empty
            // parameter set.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllAccounts", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsCompanyAccount[]>(result);
        }

        /// <summary>
        /// 增加物流公司账号
        /// </summary>
        /// <param name="account">账号信息</param>
        public int AddAccount(Entity.LogisticsCompanyAccount account)
        {
            // Works with LogisticsCompanyAccount, a different type from the LogisticsClientAccount
            // handled by InsertAccount, and returns an Int32 rather than an Int64.
            if (account == null) throw new ArgumentNullException("account");
            var paras = new NameValueCollection { { "account", ContractHelper.Serialize<Entity.LogisticsCompanyAccount>(account) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "AddAccount", _member, paras);
            return ContractHelper.Deserialize<Int32>(result);
        }

        /// <summary>
        /// 修改物流公司账号信息
        /// </summary>
        /// <param name="account">账号信息</param>
        /// <returns>是否修改账号成功</returns>
        public bool UpdateLogisticsAccount(Entity.LogisticsCompanyAccount account)
        {
            if (account == null) throw new ArgumentNullException("account");
            // Same "account" key as AddAccount. The operation string "UpdateLogisticsAccount" is
            // what separates this call from the older UpdateAccount.
            var paras = new NameValueCollection { { "account", ContractHelper.Serialize<Entity.LogisticsCompanyAccount>(account) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateLogisticsAccount", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 删除物流公司账号
        /// </summary>
        ///  <param name="accountId">账号Id</param>
        /// <returns>是否删除成功</returns>
        public bool SetDeleteLogisticsAccount(int accountId)
        {
            // The key sent is "accountId", not "id", so the name must stay paired with this
            // operation string.
            if (accountId <= 0) throw new ArgumentNullException("accountId");
            var paras = new NameValueCollection { { "accountId", accountId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetDeleteLogisticsAccount", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 获取所有物流规则
        /// </summary> 
        /// <returns>物流规则</returns>
        public Entity.LogisticsChannelRule[] GetAllRule()
        {
            // Reads LogisticsChannelRule records, a separate type from the LogisticsRule returned
            // by GetRules.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllRule", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsChannelRule[]>(result);
        }

        /// <summary>
        /// 增加物流规则
        /// </summary>
        /// <param name="channelRule">物流规则</param>
        public int AddRule(Entity.LogisticsChannelRule channelRule)
        {
            if (channelRule == null) throw new ArgumentNullException("channelRule");
            // The rule is serialized under "channelRule". The Int32 in the reply is returned
            // without interpretation.
            var paras = new NameValueCollection { { "channelRule", ContractHelper.Serialize<Entity.LogisticsChannelRule>(channelRule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "AddRule", _member, paras);
            return ContractHelper.Deserialize<Int32>(result);
        }

        /// <summary>
        /// 修改物流规则信息
        /// </summary>
        /// <param name="channelRule">物流规则</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateLogistcsRule(Entity.LogisticsChannelRule channelRule)
        {
            if (channelRule == null) throw new ArgumentNullException("channelRule");
            var paras = new NameValueCollection { { "channelRule", ContractHelper.Serialize<Entity.LogisticsChannelRule>(channelRule) } };
            // The operation string is sent verbatim, so its spelling, not the method name's,
            // decides the operation requested.
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateLogistcsRule", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 删除物流规则
        /// </summary>
        ///  <param name="id">记录Id</param>
        /// <returns>是否删除成功</returns>
        public bool SetDeleteLogisticsRule(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");
            // Positive-id guard and "id" key, like SetDelete, but aimed at
            // "SetDeleteLogisticsRule".
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetDeleteLogisticsRule", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        ///是否启用物流规则
        /// </summary>
        ///  <param name="id">记录Id</param>
        ///  <param name="isEnable">是否启用</param>
        /// <returns>是否启用物流规则成功</returns>
        public bool SetEnableRule(int id, bool isEnable)
        {
            if (id <= 0) throw new ArgumentNullException("id");
            // Sends the id plus "True" or "False" under "isEnable", the same shape SetEnable uses
            // for channels.
            var paras = new NameValueCollection { { "id", id.ToString() }, { "isEnable", isEnable.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetEnableRule", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 根据Id获取物流通道信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>物流通道信息</returns>
        public Entity.LogisticsManager GetById(int id)
        {
            // Refuses ids of zero or below. Otherwise it returns a single LogisticsManager read
            // from "GetById".
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetById", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsManager>(result);
        }

        /// <summary>
        /// 根据账号Id获取账号信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>账号信息</returns>
        public Entity.LogisticsCompanyAccount GetAccountById(int id)
        {
            // Single-account lookup by Int32 id. The reply type matches GetAllAccounts' elements.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAccountById", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsCompanyAccount>(result);
        }

        /// <summary>
        /// 根据规则Id获取规则信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>规则信息</returns>
        public Entity.LogisticsChannelRule GetRuleById(int id)
        {
            // Returns one LogisticsChannelRule from "GetRuleById"; the newer variant lower down
            // calls "GetRuleByIdNew".
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetRuleById", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsChannelRule>(result);
        }

        /// <summary>
        /// 获取所有地址资料列表
        /// </summary>  
        /// <returns>地址资料列表</returns>
        public Entity.AddressInfoManager[] GetAllAddressInfo()
        {
            // Uses the no-collection ExecMethod overload, like GetAllAddress, but reads
            // AddressInfoManager records.
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllAddressInfo", _member);
            return ContractHelper.Deserialize<Entity.AddressInfoManager[]>(result);
        }

        /// <summary>
        /// 根据Id获取地址资料信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>地址资料信息</returns>
        public Entity.AddressInfoManager GetAddressInfoById(int id)
        {
            // Zero or negative ids throw. A valid id is sent as text under "id".
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAddressInfoById", _member, paras);
            return ContractHelper.Deserialize<Entity.AddressInfoManager>(result);
        }

        /// <summary>
        /// 保存地址资料信息
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool SaveAddressInfo(Entity.AddressInfoManager addressInfo)
        {
            // Only null is rejected. The whole record is serialized under "addressInfo".
            if (addressInfo == null) throw new ArgumentNullException("addressInfo");
            var paras = new NameValueCollection { { "addressInfo", ContractHelper.Serialize<Entity.AddressInfoManager>(addressInfo) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SaveAddressInfo", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 修改地址资料信息
        /// </summary>
        /// <returns>是否修改成功</returns>
        public bool UpdateAddressInfo(Entity.AddressInfoManager addressInfo)
        {
            if (addressInfo == null) throw new ArgumentNullException("addressInfo");
            // Same payload as SaveAddressInfo; only the operation string differs.
            var paras = new NameValueCollection { { "addressInfo", ContractHelper.Serialize<Entity.AddressInfoManager>(addressInfo) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateAddressInfo", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 删除地址资料信息
        /// </summary>
        /// <returns>是否删除成功</returns>
        public bool SetDeleteAddress(int id)
        {
            // Deletes address-info records by Int32 id under "id", which differs from
            // DeleteAddress with its Int64 "seqId".
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetDeleteAddress", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 获取指定区域以下的全部地址资料列表
        /// </summary>  
        /// <returns>地址资料列表</returns> 
        public Entity.Regions[] GetRegionsById(int id, bool isChild)
        {
            if (id <= 0) throw new ArgumentNullException("id");
            // isChild is sent as "True" or "False". The id must be at least 1, while isChild
            // itself is not checked.
            var paras = new NameValueCollection { { "id", id.ToString() }, { "isChild", isChild.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetRegionsById", _member, paras);
            return ContractHelper.Deserialize<Entity.Regions[]>(result);
        }

        /// <summary>
        /// 保存打印单模板
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool SavePrintLable(LogisticsPrintInfo info)
        {
            if (info == null) throw new ArgumentNullException("info");
            // The template object is serialized under "info", a key shared by the print-stamp
            // methods as well.
            var paras = new NameValueCollection { { "info", ContractHelper.Serialize<LogisticsPrintInfo>(info) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SavePrintLable", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 修改打印单模板
        /// </summary>
        /// <returns>是否修改成功</returns>
        public bool UpdatePrintLable(LogisticsPrintInfo info)
        {
            if (info == null) throw new ArgumentNullException("info");
            // Mirrors SavePrintLable's payload under a different operation name.
            var paras = new NameValueCollection { { "info", ContractHelper.Serialize<LogisticsPrintInfo>(info) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdatePrintLable", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 获取打印单模板列表
        /// </summary>
        /// <returns>打印单模板列表</returns>
        public List<LogisticsPrintInfo> GetPrintLables()
        {
            // Reads a List rather than an array, and sends no parameter collection.
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetPrintLables", _member);
            return ContractHelper.Deserialize<List<LogisticsPrintInfo>>(result);
        }
        /// <summary>
        /// 根据Id获取打印模板资料信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>打印模板信息</returns>
        public LogisticsPrintInfo GetPrintLableById(int id)
        {
            // Only positive ids reach "GetPrintLableById". The reply is one LogisticsPrintInfo.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetPrintLableById", _member, paras);
            return ContractHelper.Deserialize<LogisticsPrintInfo>(result);
        }
        /// <summary>
        /// 删除打印模板信息
        /// </summary>
        /// <returns>是否删除成功</returns>
        public bool DeletePrintLableById(int id)
        {
            // Deletes a print template by id after the same positive-id check.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeletePrintLableById", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 保存打印单印章
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool SavePrintStamp(LogisticsPrintStamp info)
        {
            if (info == null) throw new ArgumentNullException("info");
            // Stamps use the "info" key too; the operation string alone separates them from print
            // templates.
            var paras = new NameValueCollection { { "info", ContractHelper.Serialize<LogisticsPrintStamp>(info) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SavePrintStamp", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 修改打印单印章
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool UpdatePrintStamp(LogisticsPrintStamp info)
        {
            if (info == null) throw new ArgumentNullException("info");
            // Same serialized stamp under "info", sent to "UpdatePrintStamp".
            var paras = new NameValueCollection { { "info", ContractHelper.Serialize<LogisticsPrintStamp>(info) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdatePrintStamp", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 获取打印单印章列表
        /// </summary>
        /// <returns>打印单印章列表</returns>
        public List<LogisticsPrintStamp> GetPrintStamps()
        {
            // Returns a List of stamps read from the reply, with no parameters sent.
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetPrintStamps", _member);
            return ContractHelper.Deserialize<List<LogisticsPrintStamp>>(result);
        }

        /// <summary>
        /// 根据Id获取打印印章资料信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>打印印章信息</returns>
        public LogisticsPrintStamp GetPrintStampById(int id)
        {
            // Single stamp lookup, using the positive-id guard and the "id" key.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetPrintStampById", _member, paras);
            return ContractHelper.Deserialize<LogisticsPrintStamp>(result);
        }

        /// <summary>
        /// 删除打印印章信息
        /// </summary>
        /// <returns>是否删除成功</returns>
        public bool DeletePrintStampById(int id)
        {
            // Removes a stamp by id once the id passes the positive check.
            if (id <= 0) throw new ArgumentNullException("id");
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeletePrintStampById", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 保存通道设置临时信息
        /// </summary>
        public bool SetChannelTemp(LogisticsSetInfo setInfo)
        {
            if (setInfo == null) throw new ArgumentNullException("setInfo");
            // The settings object is serialized under "setInfo", and the Boolean in the reply is
            // returned.
            var paras = new NameValueCollection { { "setInfo", ContractHelper.Serialize<LogisticsSetInfo>(setInfo) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SetChannelTemp", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        #endregion

        /// <summary>
        /// 点击预览的时候获取预报记录列表
        /// </summary>
        /// <param name="startTime">开始日期</param>
        /// <param name="size">页显示数量</param>
        /// <param name="index">当前页</param>
        /// <returns>预报记录列表</returns>
        public ListResult<ForecasRecord> GetForecasRecords(DateTime startTime, int size, int index)
        {
            // Both paging values must be at least 1, so index counts from 1. For example, size 20
            // with index 3 asks for the third page of 20 records. startTime itself is not checked.
            if (size <= 0) throw new ArgumentNullException("size");
            if (index <= 0) throw new ArgumentNullException("index");
            // startTime goes through DateTime.ToString() with no format, so its text follows the
            // current thread culture and the same instant can be written differently under other
            // culture settings.
            var paras = new NameValueCollection { { "startTime", startTime.ToString() }, { "size", size.ToString() }, { "index", index.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetForecasRecords", _member, paras);
            // The reply is read as a ListResult wrapping ForecasRecord items, not as a bare array.
            return ContractHelper.Deserialize< ListResult<ForecasRecord>>(result);
        }
        /// <summary>
        /// 保存预报记录
        /// </summary>
        /// <param name="forecas">预报记录列表</param>
        /// <returns>保存成功与否</returns>
        public bool SaveForecasRecords(List<ForecasRecord>forecas)
        {
            if (forecas == null) throw new ArgumentNullException("forecas");
            // A null list throws, but an empty list is serialized and sent under "forecas".
            var paras = new NameValueCollection { { "forecas", ContractHelper.Serialize<List<ForecasRecord>>(forecas) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SaveForecasRecords", _member, paras);
            return ContractHelper.Deserialize<bool> (result);
        }
        #region 新的
        /// <summary>
        /// 获取所有物流规则
        /// </summary> 
        /// <returns>物流规则</returns>
        public Entity.LogisticsChannelRule[] GetAllRuleNew()
        {
            // Runs in parallel to GetAllRule. Both read LogisticsChannelRule arrays, but this one
            // requests the "GetAllRuleNew" operation.
            var paras = new NameValueCollection { };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetAllRuleNew", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsChannelRule[]>(result);
        }

        /// <summary>
        /// 根据规则Id获取规则信息
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns>规则信息</returns>
        public Entity.LogisticsChannelRule GetRuleByIdNew(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");
            // The guard matches GetRuleById. Only the operation string carries the "New" suffix.
            var paras = new NameValueCollection { { "id", id.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetRuleByIdNew", _member, paras);
            return ContractHelper.Deserialize<Entity.LogisticsChannelRule>(result);
        }

        /// <summary>
        /// 增加物流规则
        /// </summary>
        /// <param name="channelRule">物流规则</param>
        public int AddRuleNew(Entity.LogisticsChannelRule channelRule)
        {
            if (channelRule == null) throw new ArgumentNullException("channelRule");
            // Payload and Int32 result match AddRule; only the operation string carries the "New"
            // suffix.
            var paras = new NameValueCollection { { "channelRule", ContractHelper.Serialize<Entity.LogisticsChannelRule>(channelRule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "AddRuleNew", _member, paras);
            return ContractHelper.Deserialize<Int32>(result);
        }

        /// <summary>
        /// 修改物流规则信息
        /// </summary>
        /// <param name="channelRule">物流规则</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateLogistcsRuleNew(Entity.LogisticsChannelRule channelRule)
        {
            if (channelRule == null) throw new ArgumentNullException("channelRule");
            // Same shape as UpdateLogistcsRule, sent to "UpdateLogistcsRuleNew".
            var paras = new NameValueCollection { { "channelRule", ContractHelper.Serialize<Entity.LogisticsChannelRule>(channelRule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateLogistcsRuleNew", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 批量修改物流规则信息
        /// </summary>
        /// <param name="channelRule">物流规则</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateLogistucsChannelRulePriority(Entity.LogisticsChannelRule[] channelRule)
        {
            if (channelRule == null) throw new ArgumentNullException("channelRule");
            // The whole array is serialized as one value under "channelRule". A null array throws,
            // while an empty array is sent.
            var paras = new NameValueCollection { { "channelRule", ContractHelper.Serialize<Entity.LogisticsChannelRule[]>(channelRule) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "UpdateLogistucsChannelRulePriority", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// 一键复制设置
        /// </summary>
        /// <param name="password">授权密码</param>
        /// <returns>是否复制成功</returns>
        public bool CopyByPassword(string password)
        {
            // The password is added as given, with no null or empty check. NameValueCollection
            // accepts a null value, so null is sent under "password".
            var paras = new NameValueCollection { { "password", password } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "CopyByPassword", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 获取物流模板列表
        /// </summary>
        /// <param name="printTemplateType">模板类型</param>
        /// <returns>物流模板列表</returns>
        public List<LogisticsPrintTemplate> GetLogisticsPrintTemplate(PrintTemplateType printTemplateType)
        {
            // Enum.ToString sends the template type by member name, and the value is not range
            // checked before the request.
            var paras = new NameValueCollection { { "printTemplateType", printTemplateType.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "GetLogisticsPrintTemplate", _member, paras);
            return ContractHelper.Deserialize<List<LogisticsPrintTemplate>>(result);
        }
        /// <summary>
        /// 保存物流打印模板信息
        /// </summary>
        /// <param name="logisticsPrintTemplate">物流打印模板对象</param>
        /// <returns>是否成功</returns>
        public bool SaveLogisticsPrintTemplate(LogisticsPrintTemplate logisticsPrintTemplate)
        {
            // A null template throws. Otherwise the object is serialized under
            // "logisticsPrintTemplate" and sent.
            if (logisticsPrintTemplate == null) throw new ArgumentNullException("logisticsPrintTemplate");
            var paras = new NameValueCollection { { "logisticsPrintTemplate", ContractHelper.Serialize<LogisticsPrintTemplate>(logisticsPrintTemplate) } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "SaveLogisticsPrintTemplate", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// 删除物流打印模板信息
        /// </summary>
        /// <param name="infoId">物流打印模板Id</param>
        /// <returns>是否成功</returns>
        public bool DeleteLogisticsPrintTemplate(int infoId)
        {
            // No range check here: any int, including 0 or a negative number, is sent as its text
            // under "infoId".
            var paras = new NameValueCollection { { "infoId", infoId.ToString() } };
            var result = ContractHelper.ExecMethod(_serviceUrl, "DeleteLogisticsPrintTemplate", _member, paras);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        #endregion
        #endregion
    }
}
