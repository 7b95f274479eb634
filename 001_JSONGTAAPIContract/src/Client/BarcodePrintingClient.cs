/*
 * Wraps add, delete, list and update of barcode printing records in calls to one remote handler.
 * Each method packs its arguments into a NameValueCollection and hands it to
 * ContractHelper.ExecMethod, together with the method name, the stored member and the POST type.
 * It then deserializes the reply into its return type. Nothing changes after construction, so the
 * calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using JSON.GTA.API.Contract.Entity.Collection;
using JSON.GTA.API.Contract.Interface;
using System.Web;
using System.Web.Security;

namespace JSON.GTA.API.Contract.Client
{
    public class BarcodePrintingClient : IBarcodePrinting
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public BarcodePrintingClient(string serviceUrl, MemberInfo member)
        {
            // The file name is appended directly, so the base URL must already end with a path
            // separator, or the two will fuse into one segment.
            this._serviceUrl = serviceUrl + "BarcodePrinting.ashx";
            this._member = member;
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="data">参数</param>
        /// <returns></returns>
        public bool Add(BarcodePrintingData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            var dic = new NameValueCollection();
            // The whole record travels as one serialized field named data, and Update uses the
            // same key.
            dic["data"] = ContractHelper.Serialize<BarcodePrintingData>(data);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Add", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns></returns>
        public bool Delete(int Id)
        {
            // Only zero is rejected here, so negative ids are still sent on to the handler.
            if (Id == 0)
            {
                throw new ArgumentNullException("Id");
            }
            var dic = new NameValueCollection();
            dic["Id"] = Id.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <returns></returns>
        public List<BarcodePrintingData> GetList()
        {
            var dic = new NameValueCollection();
            // An empty collection is sent because the list call takes no arguments.
            return ContractHelper.Deserialize<List<BarcodePrintingData>>(ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, dic, GertMethodType.Post));
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="data">参数</param>
        /// <returns></returns>
        public bool Update(BarcodePrintingData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            var dic = new NameValueCollection();
            dic["data"] = ContractHelper.Serialize<BarcodePrintingData>(data);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Update", _member, dic, GertMethodType.Post));
        }
    }
}
