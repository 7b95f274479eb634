/*
 * Reads a package manifest with Json.NET, either from a local file or over HTTP, and maps its zip
 * names to download URLs and local paths. The local loader swallows every exception and falls back
 * to the shared Empty, while the URL loader throws on a failed status or a null body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 程序包信息（packageinfo.json 的内容）
    /// </summary>
    public class PackageInfo
    {
        /// <summary>
        /// 没有或读不了包信息文件时的包信息
        /// </summary>
        public static readonly PackageInfo Empty = new PackageInfo();

        public string Version { get; set; }

        public string DownloadHost { get; set; }

        public IEnumerable<FileRecord> Files { get; set; } = new List<FileRecord>();

        public static PackageInfo FromFile(string jsonFilePath)
        {
            try
            {
                // Every failed load returns this same Empty instance, so changing it would affect
                // them all.
                return File.Exists(jsonFilePath)
                    ? JsonConvert.DeserializeObject<PackageInfo>(File.ReadAllText(jsonFilePath)) ?? Empty
                    : Empty;
            }
            catch (Exception)
            {
                return Empty;
            }
        }

        public static async Task<PackageInfo> FromUrlAsync(string url, CancellationToken cancellationToken)
        {
            using (var response = await BatchHttpDownloader.Http.GetAsync(url, cancellationToken))
            {
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<PackageInfo>(json) ?? throw new InvalidDataException("更新包信息为空: " + url);
            }
        }

        /// <summary>
        /// 每个压缩包一项：下载地址 → 本地路径
        /// </summary>
        public Dictionary<string, string> GetDownloadFiles(string savePath, string downloadHost, IEnumerable<FileRecord> files)
        {
            var host = string.IsNullOrEmpty(downloadHost) ? DownloadHost : downloadHost;
            // Distinct comes first because ToDictionary throws on a repeated key.
            return files.Select(x => x.FileName).Distinct().ToDictionary(name => host + name, name => Path.Combine(savePath, name));
        }
    }
}
