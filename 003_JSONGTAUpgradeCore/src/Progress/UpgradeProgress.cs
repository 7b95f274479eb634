/*
 * An immutable snapshot of upgrade progress: the subject of the current step, an optional detail,
 * and a percentage that stays null when none is given.
 */
namespace JSON.GTA.Upgrade.Core.Progress
{
    /// <summary>
    /// 更新的进度：当前步骤、细节和百分比
    /// </summary>
    public class UpgradeProgress
    {
        public UpgradeProgress(string subject, string detail = null, int? percentage = null)
        {
            Subject = subject;
            Detail = detail;
            ProgressPercentage = percentage;
        }

        public string Subject { get; }

        public string Detail { get; }

        public int? ProgressPercentage { get; }
    }
}
