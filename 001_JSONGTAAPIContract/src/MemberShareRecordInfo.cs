/*
 * Pairs a user id with filter info ids, and stores the caller's array reference rather than a
 * copy.
 */
namespace JSON.GTA.API.Contract
{
    public class MemberShareRecordInfo
    {
        public MemberShareRecordInfo(int userid, int[] filterInfoIds)
        {
            this.UserId = userid;
            this.FilterInfoIds = filterInfoIds;
        }

        public int UserId { get; set; }
        public int[] FilterInfoIds { get; set; }
    }
}
