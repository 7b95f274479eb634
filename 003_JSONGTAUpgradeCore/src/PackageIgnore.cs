/*
 * Turns a list of file paths into FileRecords with content MD5s, dropping missing files and files
 * hit by any non-optional rule. A file hit only by optional rules is kept with OnlyCheckExist =
 * true; an unmatched file gets null there. Hashing runs in parallel while AsOrdered keeps input
 * order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 打包时的忽略规则：被规则匹配的文件不打包；[规则] 匹配的文件打包，但只检查是否存在
    /// </summary>
    public class PackageIgnore
    {
        public static readonly PackageIgnore Empty = new PackageIgnore();

        private readonly List<PackageFileIgnoreRule> _rules;

        public PackageIgnore(params string[] patterns)
        {
            // Blank or whitespace-only patterns are skipped rather than compiled.
            _rules = patterns.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => new PackageFileIgnoreRule(x)).ToList();
        }

        /// <summary>
        /// 读取文件记录并并行计算 MD5；files 为完整路径或相对 directoryPath 的路径，不存在的文件跳过
        /// </summary>
        public IEnumerable<FileRecord> GetFilesParallel(string directoryPath, string[] files)
        {
            var root = Path.GetFullPath(directoryPath);
            return files.AsParallel().AsOrdered().Select(file =>
            {
                // Path.Combine ignores root when file is already absolute, so both input forms
                // resolve alike.
                var fullPath = Path.GetFullPath(Path.Combine(root, file));
                if (!File.Exists(fullPath))
                {
                    return null;
                }
                var relatedPath = Utility.GetRelativePath(root, fullPath);
                var rules = _rules.Where(x => x.IsMatch(relatedPath)).ToList();
                // A non-optional match wins even when optional rules match too.
                if (rules.Any(x => !x.Optional))
                {
                    return null;
                }
                return new FileRecord
                {
                    FilePath = fullPath,
                    RelatedFilePath = relatedPath,
                    MD5 = ComputeMD5(fullPath),
                    OnlyCheckExist = rules.Any() ? true : (bool?)null
                };
            }).Where(x => x != null).ToList();
        }

        private static string ComputeMD5(string filePath)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filePath))
            {
                // Two lowercase hex digits per byte give the 32-character MD5 that
                // FileRecord.FileName extends with '.zip'.
                return string.Concat(md5.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }
    }
}
