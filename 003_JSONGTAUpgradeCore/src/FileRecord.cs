namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 程序包中的一个文件
    /// </summary>
    public class FileRecord
    {
        /// <summary>
        /// 打包机器上的完整路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 相对程序根目录的路径，也是压缩包中的条目名
        /// </summary>
        public string RelatedFilePath { get; set; }

        /// <summary>
        /// 文件内容的 MD5（十六进制）
        /// </summary>
        public string MD5 { get; set; }

        /// <summary>
        /// true：比较时只看文件是否存在
        /// </summary>
        public bool? OnlyCheckExist { get; set; }

        /// <summary>
        /// 比较后需要更新
        /// </summary>
        public bool NeedPack { get; set; }

        /// <summary>
        /// 装有该文件的压缩包名
        /// </summary>
        public string FileName => MD5 + ".zip";
    }
}
