/*
 * Collects one entry per call, in call order, each pairing an MsOrder with a package id and a
 * result text. Add wraps its three arguments in nested KeyValuePairs and appends them. Result
 * returns that same list, so callers see later additions, and repeated orders are kept as separate
 * entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using JSON.GTA.API.Contract;
using System.Collections.Concurrent;
namespace JSON.GTA.API.Contract
{
    public class BuildAllPackageResult
    {
        public BuildAllPackageResult()
        {
        }

        private List<KeyValuePair<MsOrder, KeyValuePair<long, string>>> _result = new  List<KeyValuePair<MsOrder, KeyValuePair<long,string>>>() ;
        [DataMember]
        public List<KeyValuePair<MsOrder, KeyValuePair<long, string>>> Result { get { return _result; } }
        public void Add(MsOrder MsOrder, long PackageID, string result)
        {
            KeyValuePair<MsOrder, KeyValuePair<long, string>> _item = new KeyValuePair<MsOrder, KeyValuePair<long, string>>(MsOrder, new KeyValuePair<long, string>(PackageID, result));
            _result.Add(_item);
        }
    }
}
