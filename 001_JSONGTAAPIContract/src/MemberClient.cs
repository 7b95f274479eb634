/*
 * Exposes member-account operations as remote calls to one HTTP handler. Each public method checks
 * its arguments locally, packs them as strings into a NameValueCollection, and passes that to
 * ContractHelper.ExecMethod with a method name, the endpoint URL and the stored MemberInfo.
 * ContractHelper.Deserialize then turns the JSON reply into the method's return type. Lists,
 * arrays and objects are serialized with ContractHelper.Serialize into a single form value, while
 * numbers, enums and flags go as plain text. The endpoint and member are fixed in the constructor,
 * so one instance serves one member against one handler, and failed checks throw before any
 * request is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// Client side of IMember, with one public method per remote operation.
    /// </summary>
    public class MemberClient : IMember
    {
        /// <summary>
        /// Passed with every call as the caller's identity. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;

        public MemberClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended with no separator, so serviceUrl must already end in a
            // slash: a base ending in "/api/" becomes ".../api/DoWork.ashx". A null base yields
            // just "DoWork.ashx", because string concatenation treats null as empty.
            _serviceUrl = serviceUrl + "DoWork.ashx";
            // Stored as given and forwarded unchanged on every request.
            _member = member;
        }

        /// <summary>
        /// Takes no arguments and reads back a list of strings. SaveGementOfWordcquireData below
        /// sends the same shape of list the other way.
        /// </summary>
        public List<string> AInfrinGementOfWordcquireData()
        {
            var nvc = new NameValueCollection();
            // An empty collection is built because the call has no form values.
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.AInfrinGementOfWordcquireData", _member, nvc);
            return ContractHelper.Deserialize<List<string>>(json);
        }
        public bool SaveGementOfWordcquireData(List<string> strs)
        {

            var nvc = new NameValueCollection();
            // The whole list travels as one form value holding its serialized text, so the
            // receiving side has to read "strs" back as a list of strings rather than as repeated
            // keys.
            nvc["strs"] = ContractHelper.Serialize<List<string>>(strs);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.SaveGementOfWordcquireData", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        public bool ChangePassword(string newPassword)
        {
            // IsNullOrWhiteSpace rejects null, "" and "   " alike with a user-facing
            // ErrorMsgException. Any other value is sent exactly as typed, including leading or
            // trailing spaces.
            if (string.IsNullOrWhiteSpace(newPassword))
            {
                throw new ErrorMsgException("新密码不能为空");
            }

            var nvc = new NameValueCollection();
            nvc["newPassword"] = newPassword;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.ChangePassword", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        /// <summary>
        /// Same check and form key as ChangePassword; only the remote method name differs.
        /// </summary>
        public bool ChangeSecondaryPassword(string newPassword)
        {
            if (string.IsNullOrWhiteSpace(newPassword))
            {
                throw new ErrorMsgException("新密码不能为空");
            }

            var nvc = new NameValueCollection();
            nvc["newPassword"] = newPassword;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.ChangeSecondaryPassword", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        /// <summary>
        /// QueryPackageCode and RefreshPackageCode take identical inputs and return the same type;
        /// only the remote method name differs.
        /// </summary>
        public OrderPackageCode[] QueryPackageCode(ShopType type, string[] orderIds)
        {
            // A null or zero-length array is rejected before any request. The exception text is
            // just the parameter name.
            if (orderIds == null || orderIds.Length == 0)
            {
                throw new ErrorMsgException("orderIds");
            }

            var nvc = new NameValueCollection();
            // The enum goes as its underlying integer text, so a ShopType member whose value is 2
            // is sent as "2".
            nvc["type"] = ((int)type).ToString();
            nvc["orderIds"] = ContractHelper.Serialize<string[]>(orderIds);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.QueryPackageCode", _member, nvc);
            return ContractHelper.Deserialize<OrderPackageCode[]>(json);
        }

        public OrderPackageCode[] RefreshPackageCode(ShopType type, string[] orderIds)
        {
            if (orderIds == null || orderIds.Length == 0)
            {
                throw new ErrorMsgException("orderIds");
            }

            var nvc = new NameValueCollection();
            nvc["type"] = ((int)type).ToString();
            nvc["orderIds"] = ContractHelper.Serialize<string[]>(orderIds);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.RefreshPackageCode", _member, nvc);
            return ContractHelper.Deserialize<OrderPackageCode[]>(json);
        }

        public bool VerifyPhone(string phone, string checkCode)
        {
            // Phone is checked before the code, so when both are blank only the phone message is
            // raised.
            if (string.IsNullOrWhiteSpace(phone))
            {
                throw new ErrorMsgException("手机号码不能为空");
            }
            if (string.IsNullOrWhiteSpace(checkCode))
            {
                throw new ErrorMsgException("手机验证码不能为空");
            }
            var nvc = new NameValueCollection();
            nvc["phone"] = phone;
            nvc["checkCode"] = checkCode;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.VerifyPhone", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        public ThirdPartyAccount AuthorizeForSmt(string authorizeCode)
        {
            // The code is rejected only when null, empty or whitespace; otherwise it is forwarded
            // unchanged.
            if (string.IsNullOrWhiteSpace(authorizeCode))
            {
                throw new ErrorMsgException("授权码不能为空");
            }
            var nvc = new NameValueCollection();
            nvc["authorizeCode"] = authorizeCode;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.AuthorizeForSmt", _member, nvc);
            return ContractHelper.Deserialize<ThirdPartyAccount>(json);
        }

        public string GetAccessTokenForSmt(string refreshToken)
        {
            // Same blank check as the other string arguments; the reply is deserialized as a plain
            // string.
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                throw new ErrorMsgException("RefreshToken不能为空");
            }
            var nvc = new NameValueCollection();
            nvc["refreshToken"] = refreshToken;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.GetAccessTokenForSmt", _member, nvc);
            return ContractHelper.Deserialize<string>(json);
        }

        public long InsertOrUpdateThirdPartyLogisticsRule(LogisticsRule rule)
        {
            // Null is rejected before serializing. The rule's fields are not inspected here, and
            // the long result is whatever the handler returns.
            if (rule == null)
            {
                throw new ErrorMsgException("rule不能为空");
            }

            var nvc = new NameValueCollection();
            nvc["rule"] = ContractHelper.Serialize<LogisticsRule>(rule);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.InsertOrUpdateThirdPartyLogisticsRule", _member, nvc);
            return ContractHelper.Deserialize<long>(json);
        }

        public LogisticsRule[] GetThirdPartyLogisticsRuleList(ShopType shopType)
        {
            var nvc = new NameValueCollection();
            // No local check, so ShopType values of any kind, including undefined ones, are sent
            // as their integer text.
            nvc["shopType"] = ((int)shopType).ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.GetThirdPartyLogisticsRuleList", _member, nvc);
            return ContractHelper.Deserialize<LogisticsRule[]>(json);
        }

        public string Payment(string orderNo, decimal amount, PaymentType type, string remark, bool isOnlyPay)
        {
            // Unlike most checks in this class, a blank order number raises ArgumentNullException
            // rather than ErrorMsgException.
            if (string.IsNullOrWhiteSpace(orderNo))
            {
                throw new ArgumentNullException("orderNo");
            }
            // Zero and negative amounts are both rejected, so the smallest accepted values are
            // positive.
            if (amount <= 0M)
            {
                throw new ErrorMsgException("充值金额必须大于零");
            }
            // PaymentType.None is rejected here and in QueryPaymentRecords.
            if (type == PaymentType.None)
            {
                throw new ErrorMsgException("充值类型不能为None");
            }

            var nvc = new NameValueCollection();
            nvc["orderNo"] = orderNo;
            // The custom format always writes two decimal places, so 5M becomes "5.00" and 12.3M
            // becomes "12.30". The separator comes from the current culture.
            nvc["amount"] = amount.ToString("0.00");
            // This enum is cast to byte for its text, while ShopType elsewhere is cast to int;
            // both produce the decimal number.
            nvc["type"] = ((byte)type).ToString();
            // Remark is not checked and may be stored as null in the collection.
            nvc["remark"] = remark;
            // bool.ToString writes "True" or "False" with a capital first letter.
            nvc["isOnlyPay"] = isOnlyPay.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.Payment", _member, nvc);
            return ContractHelper.Deserialize<string>(json);
        }

        public ListResult<PaymentRecord> QueryPaymentRecords(int pageIndex, int pageSize, PaymentType type)
        {
            if (type == PaymentType.None)
            {
                throw new ErrorMsgException("充值类型不能为None");
            }
            // Pages start at 1, because zero and negatives are rejected.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            // Page size must lie in 1 to 100 inclusive, so 100 is accepted and 101 throws.
            if (pageSize <= 0 || pageSize > 100)
            {
                throw new ArgumentOutOfRangeException("pageSize");
            }

            var nvc = new NameValueCollection();
            nvc["pageIndex"] = pageIndex.ToString();
            nvc["pageSize"] = pageSize.ToString();
            nvc["type"] = ((byte)type).ToString();
            // This call passes an extra argument of 3 to ExecMethod, as do the child-member calls
            // below; the other calls here leave it out.
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.QueryPaymentRecords", _member, nvc, 3);
            return ContractHelper.Deserialize<ListResult<PaymentRecord>>(json);
        }
        public GtaLogisticsPaymentRecords QueryPayment()
        {
            // Null is passed in place of a form collection, along with the same extra argument 3.
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.QueryPayment", _member, null, 3);
            return ContractHelper.Deserialize<GtaLogisticsPaymentRecords>(json);
        }
        public List<MemberInfo> FindChildMembers()
        {
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.FindChildMembers", _member, null, 3);
            return ContractHelper.Deserialize<List<MemberInfo>>(json);
        }
        public MemberInfo FindChildMember(int id)
        {
            // The id is not checked locally, so zero and negatives are sent as they are.
            var nvc = new NameValueCollection();
            nvc["id"] = id.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.FindChildMember", _member, nvc, 3);
            return ContractHelper.Deserialize<MemberInfo>(json);
        }
        public bool AddChildMember(MemberInfo memberInfo)
        {
            // Null is rejected, and the object is serialized whole into the "memberInfo" form
            // value.
            if (memberInfo == null)
            {
                throw new ErrorMsgException("memberInfo不能为空");
            }

            var nvc = new NameValueCollection();
            nvc["memberInfo"] = ContractHelper.Serialize<MemberInfo>(memberInfo);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.AddChildMember", _member, nvc, 3);
            return ContractHelper.Deserialize<bool>(json);
        }
        public bool DeleteChildMember(int childmemberId)
        {
            // No local check on the id; the reply says whether the handler deleted the child.
            var nvc = new NameValueCollection();
            nvc["childmemberId"] = childmemberId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.DeleteChildMember", _member, nvc, 3);
            return ContractHelper.Deserialize<bool>(json);
        }
        public bool UpdateChildMember(MemberInfo memberInfo)
        {
            // Same null check and serialization as AddChildMember; only the remote method name
            // differs.
            if (memberInfo == null)
            {
                throw new ErrorMsgException("memberInfo不能为空");
            }

            var nvc = new NameValueCollection();
            nvc["memberInfo"] = ContractHelper.Serialize<MemberInfo>(memberInfo);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.UpdateChildMember", _member, nvc, 3);
            return ContractHelper.Deserialize<bool>(json);
        }
        public int AddOrUpdateMark(MemberMark mark)
        {
            // Mark, message-template and logistics-way calls below each follow one pattern: an
            // add-or-update that returns an int, a delete by seqId, and a get-all.
            if (mark == null)
            {
                throw new ArgumentNullException("mark");
            }
            var nvc = new NameValueCollection();
            nvc["mark"] = ContractHelper.Serialize<MemberMark>(mark);
            // The method name is passed without the "Member." prefix used by the calls above, and
            // it is sent unchanged.
            string json = ContractHelper.ExecMethod(_serviceUrl, "AddOrUpdateMark", _member, nvc);
            return ContractHelper.Deserialize<int>(json);
        }
        public bool DeleteMark(int seqId)
        {
            // Only negative ids are rejected; zero passes and is sent as "0".
            if (seqId < 0)
            {
                throw new ArgumentNullException("seqId");
            }

            var nvc = new NameValueCollection();
            nvc["seqId"] = seqId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "DeleteMark", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        public List<MemberMark> GetAllMarks()
        {
            // Uses the ExecMethod overload that takes no form collection.
            string json = ContractHelper.ExecMethod(_serviceUrl, "GetAllMarks", _member);
            return ContractHelper.Deserialize<List<MemberMark>>(json);
        }

        public int AddOrUpdateMsgTemplate(MemberMsgTemplate msgTemplate)
        {
            // Null is rejected; the template is serialized into the single "msgTemplate" value.
            if (msgTemplate == null)
            {
                throw new ArgumentNullException("msgTemplate");
            }

            var nvc = new NameValueCollection();
            nvc["msgTemplate"] = ContractHelper.Serialize<MemberMsgTemplate>(msgTemplate);
            string json = ContractHelper.ExecMethod(_serviceUrl, "AddOrUpdateMsgTemplate", _member, nvc);
            return ContractHelper.Deserialize<int>(json);
        }

        public bool DeleteMsgTemplate(int seqId)
        {
            // Same negative-only check as DeleteMark.
            if (seqId < 0)
            {
                throw new ArgumentNullException("seqId");
            }

            var nvc = new NameValueCollection();
            nvc["seqId"] = seqId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "DeleteMsgTemplate", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        public List<MemberMsgTemplate> GetAllMsgTemplates()
        {
            string json = ContractHelper.ExecMethod(_serviceUrl, "GetAllMsgTemplates", _member);
            return ContractHelper.Deserialize<List<MemberMsgTemplate>>(json);
        }

        public int AddOrUpdateLogisticsWay(MemberAliLogisticsWay logistics)
        {
            // Null is rejected; the object is serialized into the "logistics" form value.
            if (logistics == null)
            {
                throw new ArgumentNullException("logistics");
            }

            var nvc = new NameValueCollection();
            nvc["logistics"] = ContractHelper.Serialize<MemberAliLogisticsWay>(logistics);
            string json = ContractHelper.ExecMethod(_serviceUrl, "AddOrUpdateLogisticsWay", _member, nvc);
            return ContractHelper.Deserialize<int>(json);
        }

        public bool DeleteLogisticsWay(int seqId)
        {
            // Same negative-only check as the other delete-by-seqId methods.
            if (seqId < 0)
            {
                throw new ArgumentNullException("seqId");
            }

            var nvc = new NameValueCollection();
            nvc["seqId"] = seqId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "DeleteLogisticsWay", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }

        public List<MemberAliLogisticsWay> GetAllLogisticsWays()
        {
            string json = ContractHelper.ExecMethod(_serviceUrl, "GetAllLogisticsWays", _member);
            return ContractHelper.Deserialize<List<MemberAliLogisticsWay>>(json);
        }

        public ModuleLicense VerifyModule(Modules module, bool isCount)
        {
            // Modules.None is rejected. Any other value, including undefined ones, is forwarded.
            if (module == Modules.None)
            {
                throw new ArgumentNullException("module");
            }

            var nvc = new NameValueCollection();
            // The module travels as its enum name from ToString, not as a number as ShopType and
            // PaymentType do, so renaming an enum member changes what is sent.
            nvc["module"] = module.ToString();
            // isCount is sent as "True" or "False".
            nvc["isCount"] = isCount.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.VerifyModule", _member, nvc);
            return ContractHelper.Deserialize<ModuleLicense>(json);
        }

        /// <summary>
        /// None of the three values is checked, and bValue defaults to 0 when omitted. Each is sent
        /// as decimal text.
        /// </summary>
        public MsBasicDatas[] getBaiscDatas(short bType, byte sType, short bValue = 0)
        {
            var nvc = new NameValueCollection();
            nvc["bType"] = bType.ToString();
            nvc["sType"] = sType.ToString();
            nvc["bValue"] = bValue.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "getBaiscDatas", _member, nvc);
            return ContractHelper.Deserialize<MsBasicDatas[]>(json);
        }

        public ShopInfo[] GetShops(int[] shopIds)
        {
            // Null and empty arrays are rejected; the ids are then serialized as one value.
            if (shopIds == null || shopIds.Length == 0)
            {
                throw new ArgumentNullException("shopIds");
            }
            var nvc = new NameValueCollection();
            nvc["shopIds"] = ContractHelper.Serialize<int[]>(shopIds);
            string json = ContractHelper.ExecMethod(_serviceUrl, "GetShops", _member, nvc);
            return ContractHelper.Deserialize<ShopInfo[]>(json);
        }

        public bool SetPhone(string phone)
        {
            // IsNullOrEmpty lets a whitespace-only phone through, which VerifyPhone would reject.
            if (string.IsNullOrEmpty(phone))
            {
                throw new ArgumentNullException("手机号码不能为空");
            }
            var nvc = new NameValueCollection();
            nvc["phone"] = phone;
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.SetPhone", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }
        /// <summary>
        /// 记录软件操作明细
        /// </summary>
        /// <param name="records">操作记录数据</param>
        public bool UploadFunctionRecords(FunctionRecord[] records)
        {
            // A null or empty array throws before serialization, so at least one record is always
            // sent.
            if (records == null || records.Length == 0)
            {
                throw new ArgumentNullException("records没有传入操作记录数据");
            }

            var nvc = new NameValueCollection();
            nvc["records"] = ContractHelper.Serialize<FunctionRecord[]>(records);
            string json = ContractHelper.ExecMethod(_serviceUrl, "UploadFunctionRecords", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }
        public DateTime? ModuleExpirationTime(int memberId = 0)
        {
            // Because the default is 0 and 0 throws, callers must always pass an id explicitly.
            if (memberId == 0)
            {
                throw new Exception("无效的请求");
            }
            var nvc = new NameValueCollection();
            // The id is sent under the short key "mid", not "memberId".
            nvc["mid"] = memberId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.ModuleExpirationTime", _member, nvc);
            return ContractHelper.Deserialize<DateTime?>(json);
        }
        /// <summary>
        /// oem版本添加子账号
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        public bool ErpAddChildMember(MemberInfo memberInfo)
        {
            // Same null check and serialization as AddChildMember, but it calls the Erp remote
            // method.
            if (memberInfo == null)
            {
                throw new ErrorMsgException("memberInfo不能为空");
            }
            NameValueCollection nvc = new NameValueCollection();
            nvc["memberInfo"] = ContractHelper.Serialize<MemberInfo>(memberInfo);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.ErpAddChildMember", _member, nvc, 3);
            return ContractHelper.Deserialize<bool>(json);
        }
        /// <summary>
        /// OEM 更新销售成绩
        /// </summary>
        /// <param name="gTASalesGrade"></param>
        /// <returns></returns>
        public bool SaveGTASalesGrade(GTASalesGrade gTASalesGrade)
        {
            // Null is rejected; the exception text is just the parameter name.
            if (gTASalesGrade == null)
            {
                throw new ErrorMsgException("gTASalesGrade");
            }
            NameValueCollection nvc = new NameValueCollection();
            nvc["gTASalesGrade"] = ContractHelper.Serialize<GTASalesGrade>(gTASalesGrade);
            string json = ContractHelper.ExecMethod(_serviceUrl, "Member.SaveGTASalesGrade", _member, nvc, 3);
            return ContractHelper.Deserialize<bool>(json);
        }
        /// <summary>
        /// 1688回搜模块 店铺信息查询
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public HWMemberInfo SelectHwShopInfo(int memberId)
        {
            // Only 0 is rejected; negative ids are sent.
            if (memberId == 0)
            {
                throw new ErrorMsgException("SelectHwShopInfo");
            }
            NameValueCollection nvc = new NameValueCollection();
            nvc["memberId"] = memberId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "SelectHwShopInfo", _member, nvc);
            return ContractHelper.Deserialize<HWMemberInfo>(json);
        }
        /// <summary>
        /// 1688回搜模块 店铺信息添加
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public bool InsertHwShopInfo(string hwGuid, int memberId, int authState)
        {
            // The call is refused when the id is 0 or the guid is blank. authState is not checked
            // and is sent as decimal text.
            if (memberId == 0 || string.IsNullOrWhiteSpace(hwGuid))
            {
                throw new ErrorMsgException("InsertHwShopInfo");
            }
            NameValueCollection nvc = new NameValueCollection();
            nvc["hwGuid"] = hwGuid;
            nvc["memberId"] = memberId.ToString();
            nvc["authState"] = authState.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "InsertHwShopInfo", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }
        /// <summary>
        /// 1688回搜模块 店铺信息更新
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public bool UpdateHwShopInfo(string hwGuid, int memberId, int authState)
        {
            // Same checks and form keys as InsertHwShopInfo; only the remote method name differs.
            if (memberId == 0 || string.IsNullOrWhiteSpace(hwGuid))
            {
                throw new ErrorMsgException("UpdateHwShopInfo");
            }
            NameValueCollection nvc = new NameValueCollection();
            nvc["hwGuid"] = hwGuid;
            nvc["memberId"] = memberId.ToString();
            nvc["authState"] = authState.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "UpdateHwShopInfo", _member, nvc);
            return ContractHelper.Deserialize<bool>(json);
        }
    }
}
