/*
 * Links a member to an upgrade module ID and a default module ID. The parameterless constructor
 * leaves both IDs null and MemberId zero, for callers that fill the properties afterwards.
 */
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 用户与升级模块的关系
    /// </summary>
    public class GtaUpgradeVersion
    {
        /// <summary>
        /// 用户与升级模块的关系
        /// </summary>
        /// <param name="upgradeId">模块Id</param>
        /// <param name="memberId">用户Id</param>
        /// <param name="defaultUpgradeId">默认模块Id</param>
        public GtaUpgradeVersion(string upgradeId, int memberId, string defaultUpgradeId)
        {
            // The arguments are stored as given, with no null or empty checks.
            UpgradeId = upgradeId;
            DefaultUpgradeId = defaultUpgradeId;
            MemberId = memberId;
        }

        public GtaUpgradeVersion()
        {
        }

        public string DefaultUpgradeId { get; set; }

        public string UpgradeId { get; set; }

        /// <summary>
        /// 商家的标识
        /// </summary>
        public int MemberId { get; set; }
    }
}
