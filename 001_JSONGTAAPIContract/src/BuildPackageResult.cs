/*
 * Collects packing results as a list of nested pairs that link an order ID to a package ID and its
 * result text. Add fills the list and the get-only Result reads it back.
 */
using System.Collections.Generic;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 根据订单获取打包信息返回结果
    /// </summary>
    public class BuildPackageResult
    {
        /// <summary>
        /// The list is created here and never reassigned, so Result is never null and Add needs no
        /// null check. Repeated order IDs are kept as separate entries.
        /// </summary>
        private List<KeyValuePair<long, KeyValuePair<long, string>>> _result = new List<KeyValuePair<long, KeyValuePair<long, string>>>();
        public BuildPackageResult()
        {
        }
        /// <summary>
        /// 打印结果
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<KeyValuePair<long, KeyValuePair<long, string>>> Result
        {
            get
            {
                return _result;
            }
        }
        /// <summary>
        /// 加一条记录
        /// </summary>
        /// <param name="OrderID">订单编号</param>
        /// <param name="PackageID">打印包裹编号</param>
        public void Add(long OrderID,long PackageID, string result)
        {
            // Add(5, 12, "ok") appends the pair (5, (12, "ok")). Entries stay in the order of the
            // calls.
            var kp = new KeyValuePair<long,  KeyValuePair<long, string>>(OrderID, new KeyValuePair<long, string>(PackageID, result));
            _result.Add(kp);
        }
    }
}
