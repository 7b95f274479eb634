/*
 * Client for the shared Common handler, offering an email-account lookup and two calls that record
 * submitted delivery and logistics items. Each method rejects missing input, builds a
 * NameValueCollection, calls ContractHelper.ExecMethod with the handler URL, operation name and
 * stored member, and deserializes the reply. The lookup passes 3 as the last argument, and the
 * record calls pass 1.
 */
using System;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class CommonClient : ICommon
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public CommonClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "Common.ashx";
            _member = member;
        }

        public EmailAccountConfig GetEmailAccountConfig(string emailType)
        {
            if (string.IsNullOrWhiteSpace(emailType)) { throw new ArgumentNullException("emailType"); }

            var parameters = new NameValueCollection();
            parameters["emailType"] = emailType;
            return ContractHelper.Deserialize<EmailAccountConfig>(ContractHelper.ExecMethod(_serviceUrl, "GetEmailAccountConfig", _member, parameters, 3));
        }

        public bool RecordSubmitDeliveryItems(SubmitDeliveryItem[] items)
        {
            // A null or zero-length item array is rejected, so the handler never receives an empty
            // batch.
            if (items == null || items.Length == 0) { throw new ArgumentNullException("items"); }

            var parameters = new NameValueCollection();
            parameters["items"] = ContractHelper.Serialize(items);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "RecordSubmitDeliveryItems", _member, parameters, 1));
        }

        public bool RecordSubmitLogisticsItems(int shopId, string logisticsCompany, string[] orderIds)
        {
            // Checks run in argument order, so the first bad argument decides which exception is
            // thrown; for example, shopId 0 with a blank company reports shopId.
            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            if (string.IsNullOrWhiteSpace(logisticsCompany))
            {
                throw new ArgumentNullException("logisticsCompany");
            }
            if (orderIds == null || orderIds.Length == 0)
            {
                throw new ArgumentNullException("orderIds");
            }

            var parameters = new NameValueCollection();
            parameters["shopId"] = shopId.ToString();
            parameters["logisticsCompany"] = logisticsCompany;
            // Order ids are serialized as one value, while shopId travels as decimal text.
            parameters["orderIds"] = ContractHelper.Serialize(orderIds);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "RecordSubmitLogisticsItems", _member, parameters, 1));
        }
    }
}
