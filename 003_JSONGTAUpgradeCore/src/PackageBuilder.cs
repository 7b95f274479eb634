/*
 * Turns a package's file records into distributable output: archives or a copied folder tree, plus
 * a packageinfo.json. Records sharing an MD5 are grouped, and each group becomes one zip named
 * after that hash, holding the files under their relative paths. Build runs CreatePackageFiles and
 * then GenerateJson, so the info file is written after the package files.
 */
using JSON.GTA.Upgrade.Core.Progress;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace JSON.GTA.Upgrade.Core
{
    public class PackageBuilder : Package
    {
        /// <summary>
        /// Root that record paths are relative to; it is the source root when files are copied
        /// without zipping.
        /// </summary>
        public string AppRootPath { get; private set; }

        public PackageBuilder(string app_rootpath, PackageIgnore packageIgnore) : base(app_rootpath, packageIgnore)
        {
            AppRootPath = app_rootpath;
        }

        public PackageBuilder(string app_rootpath, PackageInfo packageInfo) : base(packageInfo)
        {
            AppRootPath = app_rootpath;
        }

        static void CompressFile(IEnumerable<FileRecord> files, string? outputDirectory = null, string? zip_filepath = null)
        {
            var zip_dir = Path.GetDirectoryName(zip_filepath);
            if (!Directory.Exists(zip_dir))
            {
                Directory.CreateDirectory(zip_dir);
            }

            // FileMode.Create replaces any archive of the same name, so a rebuild never appends to
            // an old zip; entries are stored under each record's relative path.
            using (ZipArchive archive = new ZipArchive(File.Open(zip_filepath, FileMode.Create), ZipArchiveMode.Update))
            {
                foreach (var fileRecord in files)
                {
                    archive.CreateEntryFromFile(fileRecord.FilePath, fileRecord.RelatedFilePath);
                }
            }
            Console.WriteLine(string.Format("Compressed file: {0} to {1}", files, zip_filepath));
        }

        public void CreatePackageFiles(string outputDirectory, string rootDirectory, bool zip = true, PackageInfo? new_package = null)
        {
            var files = FileRecords;
            if (files == null || !files.Any())
            {
                Console.WriteLine("No files found in the JSON.");
                return;
            }

            // 压缩文件到目录
            foreach (var same_md5_files in files.GroupBy(x=>x.MD5))
            {
                // Files come from new_package when given, else from this package's records,
                // matched on the group's MD5; e.g. a/x.dll and b/x.dll with equal hashes both land
                // in one <hash>.zip.
                var same_files = (new_package?.Files ?? files).Where(x=> x.MD5 == same_md5_files.Key);
                if (zip)
                {
                    var zip_filepath = Path.Combine(outputDirectory, same_md5_files.Key + ".zip");
                    CompressFile(same_files, outputDirectory, zip_filepath);
                }
                else
                {
                    // Without zipping, files are copied to outputDirectory keeping their paths
                    // relative to rootDirectory.
                    CopyFilesWithDirectoryStructure(rootDirectory, outputDirectory, same_files.Select(x => x.FilePath).ToArray());
                }
            }
        }

        static void CopyFilesWithDirectoryStructure(string sourceDir, string destDir, params string[] filesToCopy)
        {
            foreach (string filePath in filesToCopy)
            {
                // Missing sources are reported and skipped rather than stopping the copy.
                if (System.IO.File.Exists(filePath))
                {
                    // 获取相对路径
                    string relativePath = Utility.GetRelativePath(sourceDir, filePath);

                    // 创建目标路径，保持相对路径结构
                    string destPath = Path.Combine(destDir, relativePath);

                    // 确保目标文件的文件夹存在
                    string destFolder = Path.GetDirectoryName(destPath);
                    if (!Directory.Exists(destFolder))
                    {
                        Directory.CreateDirectory(destFolder);
                    }

                    // 拷贝文件
                    System.IO.File.Copy(filePath, destPath, true);  // 如果目标文件已存在，则覆盖
                }
                else
                {
                    Console.WriteLine("文件不存在: " + filePath);
                }
            }
        }

        public void Build(string version, string download_host, string output_path, bool zip = true, PackageInfo? new_package = null)
        {
            // The info file sits in output_path next to the package files and is written after
            // them.
            var package_filepath = Path.Combine(output_path, Default_FileName);
            CreatePackageFiles(output_path, AppRootPath, zip, new_package);
            GenerateJson(package_filepath, version, download_host);
        }

        public Task BuildAsync(string version, string download_host, string output_path, bool zip = true)
        {
            // Runs the synchronous Build on the thread pool; no new_package is passed, so every
            // group takes files from this package's own records.
            return Task.Run(() =>
            {
                Build(version, download_host, output_path, zip);
            });
        }
    }
}
