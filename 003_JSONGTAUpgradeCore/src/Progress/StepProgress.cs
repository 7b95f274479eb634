namespace JSON.GTA.Upgrade.Core.Progress
{
    /// <summary>
    /// 一个步骤内的进度：共 Total 项，已完成 Current 项
    /// </summary>
    public class StepProgress
    {
        public string Msg { get; set; }

        public int Total { get; set; }

        public int Current { get; set; }

        public int Percentage => Total == 0 ? 0 : Current * 100 / Total;
    }
}
