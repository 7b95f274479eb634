/*
 * Describes an update package as a list of file records and drives both building and installing
 * it. Records come from a JSON info file, a URL, or a directory scan. Compare sets each record's
 * NeedPack flag against a second package and returns a package whose IsCompare flag makes
 * FileRecords yield only the flagged records. Upgrade then runs four steps in order on that
 * filtered set: DownloadAsync fetches archives into Download/packages, Extract unpacks them into a
 * version folder, the current files are backed up, and the extracted tree is copied over the
 * application root, restoring from backup if that copy fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UpgradeProgress = JSON.GTA.Upgrade.Core.Progress.UpgradeProgress;
using StepProgress = JSON.GTA.Upgrade.Core.Progress.StepProgress;
using Newtonsoft.Json;
using System.Threading;
using System.Diagnostics;

namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 程序包数据结构
    /// </summary>
    public class Package
    {
        /// <summary>
        /// Name of the package info file; it is the default JSON to read and the file written into
        /// the application root and into build output.
        /// </summary>
        public const string Default_FileName = "packageinfo.json";

        public static readonly Package Empty = new Package(PackageInfo.Empty);

        public PackageIgnore PackageIgnore { get; private set; }

        /// <summary>
        /// 包文件信息
        /// </summary>
        public IEnumerable<FileRecord>? FileRecords
        {
            get
            {
                // After Compare, only records flagged NeedPack count. The Where is lazy, so flags
                // changed later still affect what is returned.
                if (IsCompare)
                {
                    return this.PackageInfo?.Files.Where(x => x.NeedPack);
                }
                return this.PackageInfo?.Files;
            }
        }

        /// <summary>
        /// Set to true in Compare and passed on to builders by ConverToBuilder.
        /// </summary>
        protected bool IsCompare { get; set; }

        /// <summary>
        /// 是否有更新
        /// </summary>
        public bool HasUpgrade => FileRecords.Any();

        /// <summary>
        /// 包信息
        /// </summary>
        public PackageInfo PackageInfo { get; private set; }

        /// <summary>
        /// 通过程序包信息文件读取程序包信息
        /// </summary>
        /// <param name="jsonFilePath"></param>
        public Package(string jsonFilePath = Default_FileName)
        {
            // Ignore rules are kept only for packages built from a directory scan with rules.
            PackageIgnore = null;
            PackageInfo = PackageInfo.FromFile(jsonFilePath);
        }

        public Package(PackageInfo packageInfo)
        {
            PackageInfo = packageInfo;
        }

        public Package(string directoryPath, PackageIgnore packageIgnore)
        {
            this.PackageIgnore = packageIgnore;
            // Scans the directory and turns the files not excluded by the ignore rules into
            // records.
            PackageInfo = LoadFileRecordsFromDirectory(directoryPath, packageIgnore);
        }

        public Package(string directoryPath, IEnumerable<string> files)
        {
            PackageIgnore = null;
            // Only the given paths are read, with no ignore rules; CompareWithFolder uses this to
            // look at just the files the other package lists.
            PackageInfo = LoadFileRecordsFromDirectory(directoryPath, null, files.ToArray());
        }

        /// <summary>
        /// 从网络资源中获取版本信息
        /// </summary>
        public static async Task<Package> FromUrlAsync(string url, CancellationToken cancellationToken = default)
        {
            return new Package(await PackageInfo.FromUrlAsync(url, cancellationToken));
        }

        private PackageInfo LoadFileRecordsFromDirectory(string directoryPath, PackageIgnore? packageIgnore, params string[] file_paths)
        {
            // An empty path list means the whole tree, every file in all subfolders of the full
            // directory path.
            if (!file_paths.Any())
            {
                file_paths = Directory.GetFiles(Path.GetFullPath(directoryPath), "*", SearchOption.AllDirectories);
            }

            if (packageIgnore is null)
            {
                // Falls back to an empty rule set so GetFilesParallel is always given a non-null
                // ignore object.
                packageIgnore = PackageIgnore.Empty;
            }

            var files = packageIgnore.GetFilesParallel(directoryPath, file_paths);

            return new PackageInfo()
            {
                Files = files.ToList()
            };
        }

        public static Package Compare(Package package1, Package package2)
        {
            var files = new List<FileRecord>();
            // Each record of package1 is looked up in package2 by relative path. The lookup is a
            // linear scan, so the cost grows with the product of both record counts.
            foreach (FileRecord file1 in package1.FileRecords)
            {
                // The flag is reset first so a record compared before does not keep a stale true.
                file1.NeedPack = false;
                var file2 = package2.FileRecords.FirstOrDefault(f => f.RelatedFilePath == file1.RelatedFilePath);
                // A file missing from package2 must be shipped, for example a file present only in
                // the remote list.
                if (file2 == null)
                {
                    file1.NeedPack = true;
                    files.Add(file1);
                    continue;
                }

                // Records with OnlyCheckExist set to true are satisfied by presence alone;
                // otherwise any MD5 difference marks them, e.g. remote hash A against local hash
                // B.
                if (file1.OnlyCheckExist != true && file1.MD5 != file2.MD5)
                {
                    file1.NeedPack = true;
                    files.Add(file1);
                    continue;
                }
            }

            // The result shares package1's record objects, so the NeedPack flags just set are what
            // its filtered FileRecords reads.
            var package = new Package(new PackageInfo()
            {
                Version = package1.PackageInfo.Version,
                DownloadHost = package1.PackageInfo.DownloadHost,
                Files = package1.FileRecords,
            });

            package.IsCompare = true;

            return package;
        }

        public Package CompareWithFolder(string folderPath)
        {
            // Builds a local package from folderPath limited to this package's relative paths,
            // then compares with this package first, so records whose local file is missing or
            // differs in MD5 are flagged.
            var package2 = new Package(folderPath, FileRecords.Select(x => x.RelatedFilePath));
            return Compare(this, package2);
        }

        /// <summary>
        /// 跟网络资源中的信息进行比较，获取需要更新的文件
        /// </summary>
        public Package CompareTo(Package package)
        {
            return Compare(this, package);
        }

        public PackageBuilder ConverToBuilder(string app_rootpath)
        {
            // Copying IsCompare keeps the builder packing only the records marked by Compare.
            var builder = new PackageBuilder(app_rootpath, PackageInfo);
            builder.IsCompare = IsCompare;
            return builder;
        }

        public Task<List<DownloadResult>> DownloadAsync(string save_path, string? downloadhost = null, int maxConcurrentDownloads = 3, CancellationToken cancellationToken = default, IProgress<StepProgress>? progress = null)
        {
            // An explicit host is accepted as is; otherwise the package's own DownloadHost must be
            // set, and this check throws before any download starts.
            if (string.IsNullOrEmpty(downloadhost))
            {
                if (string.IsNullOrEmpty(this.PackageInfo?.DownloadHost))
                    throw new ArgumentNullException("downloadhost", "由于当前PackageInfo没有DownloadHost，所以需要downloadhost参数");
            }

            var downloader = new BatchHttpDownloader();
            var filepair = PackageInfo.GetDownloadFiles(save_path, downloadhost, FileRecords);

            var total_download = filepair.Count;
            int current_downloaded = 0;

            // Each per-file report at 100 percent or more counts that file as done; the
            // Interlocked increment keeps the counter correct if handlers run on several threads
            // at once.
            var step_progress = new Progress<DownloadProgress>(dp =>
            {
                if (dp.ProgressPercentage >= 100)
                {
                    Interlocked.Increment(ref current_downloaded);
                }

                progress?.Report(new StepProgress
                {
                    Msg = (dp.ProgressPercentage >= 100 ? "完成 " : "") + dp.Url,
                    Total = total_download,
                    Current = current_downloaded
                });
            });

            // Hands the pair list and the concurrency limit, three by default, to the batch
            // downloader; Upgrade checks the returned results for any failure.
            return downloader.DownloadFilesAsync(filepair.ToList(), maxConcurrentDownloads, false, cancellationToken, step_progress);
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="package_dir"></param>
        /// <param name="dest_dir"></param>
        /// <exception cref="Exception"></exception>
        public async Task Extract(string package_dir, string dest_dir, CancellationToken cancellationToken = default, IProgress<StepProgress>? progress = null)
        {

            // The whole extraction runs on a thread-pool thread so the caller is not blocked by
            // disk and zip work.
            await Task.Run(() =>
            {


                // Distinct drops repeated archive paths, so records sharing a file name are
                // unpacked once. The query is lazy and is evaluated again by Any, Count and the
                // loop below.
                var zip_files = GetPackageZipFiles(package_dir).Distinct();
                if (zip_files.Any())
                {
                    // The destination is wiped and recreated only when there is something to
                    // extract, so leftovers from an earlier run do not mix with the new files.
                    if (Directory.Exists(dest_dir))
                    {
                        Directory.Delete(dest_dir, true);
                    }

                    Directory.CreateDirectory(dest_dir);
                }

                var dest_root = Path.GetFullPath(dest_dir);
                if (!dest_root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !dest_root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    dest_root += Path.DirectorySeparatorChar;
                }

                var total_extract = zip_files.Count();
                int current_extract = 0;
                foreach (var zip_filepath in zip_files)
                {
                    // Cancellation is checked between archives, not inside one.
                    cancellationToken.ThrowIfCancellationRequested();

                    using (var archive = ZipFile.OpenRead(zip_filepath))
                    {
                        progress?.Report(new StepProgress
                        {
                            Msg = zip_filepath,
                            Total = total_extract,
                            Current = current_extract
                        });

                        bool overwrite = true;
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // Each entry is resolved to a full path and rejected if it leaves the
                            // destination; e.g. an entry named ../../app.exe throws IOException
                            // instead of being written outside.
                            var file_extract = Path.GetFullPath(Path.Combine(dest_root, entry.FullName));
                            if (!file_extract.StartsWith(dest_root, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new IOException("压缩包条目路径超出解压目录: " + entry.FullName);
                            }
                            // Parent folders are created for every entry, which also creates the
                            // folders that folder-only entries describe.
                            var containerPath = Path.GetDirectoryName(file_extract);
                            if (!string.IsNullOrEmpty(containerPath) && !Directory.Exists(containerPath))
                            {
                                Directory.CreateDirectory(containerPath);
                            }

                            // An empty Name marks a folder entry, which has no content to write.
                            if (!string.IsNullOrEmpty(entry.Name))
                            {
                                if (overwrite || !File.Exists(file_extract))
                                {
                                    entry.ExtractToFile(file_extract, overwrite: overwrite);
                                }
                            }
                        }

                        Console.WriteLine("已成功解压: " + zip_filepath);
                        // Progress is reported before each archive with the count of finished
                        // ones, and again after it with the count increased.
                        current_extract++;
                        progress?.Report(new StepProgress
                        {
                            Msg = "完成 " + zip_filepath,
                            Total = total_extract,
                            Current = current_extract
                        });
                    }
                }
            });
        }


        /// <summary>
        /// 获取程序包所有的压缩文件包
        /// </summary>
        public IEnumerable<string> GetPackageZipFiles(string package_dir)
        {
            // Each record's FileName is taken as an archive name inside package_dir; records whose
            // file is not there are skipped rather than failing.
            var zip_files = FileRecords.Select(x => x.FileName);
            foreach (var zipname in zip_files)
            {
                var fullpath = Path.Combine(package_dir, zipname);
                if (File.Exists(fullpath))
                {
                    yield return fullpath;
                }
            }
        }

        public void ToJson(PackageInfo packageInfo, string outputJsonFilePath)
        {
            // Serialises the whole PackageInfo, creating the target folder first when the path has
            // one.
            var serialize = JsonConvert.SerializeObject(packageInfo);

            var dir = Path.GetDirectoryName(outputJsonFilePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(outputJsonFilePath, serialize);
            Console.WriteLine("JSON file generated at: " + outputJsonFilePath);
        }

        public PackageInfo ToJson(string? version, string downloadHost = null)
        {
            // Takes every record of this package, not the compare-filtered view, so the written
            // info describes the full file list.
            return new PackageInfo
            {
                Version = version,
                Files = this.PackageInfo.Files,
                DownloadHost = downloadHost
            };
        }

        public void GenerateJson(string outputJsonPath, string? version = "", string download_host = "")
        {
            // An empty version falls back to the package's own version and then to an empty
            // string; e.g. version "" with PackageInfo.Version "1.2" writes "1.2".
            var package_version = string.IsNullOrEmpty(version) ? PackageInfo?.Version : version;
            var json = ToJson(string.IsNullOrEmpty(package_version) ? "" : package_version, download_host);
            ToJson(json, outputJsonPath);
        }

        public async Task<bool> Upgrade(string app_root_dir, bool backup = true, bool rollback=true, CancellationToken cancellationToken = default, IProgress<UpgradeProgress>? progress = null)
        {
            // A version is required because it names the extraction folder and is written to the
            // local info file.
            if (string.IsNullOrEmpty(PackageInfo?.Version))
            {
                throw new NullReferenceException("包信息文件中没有版本号");
            }

            // With nothing to install, for example after Compare found no differences, the upgrade
            // counts as successful without touching disk.
            if (!FileRecords.Any())
            {
                return true;
            }

            /*
             * 流程：
             * 1. 下载
             * 2. 解压到更新目录
             * 3. 备份源文件
             * 4. 覆盖
             */

            var buffer_root = "Download";
            // These paths are relative, so the Download folder lives under the process's current
            // directory, not under app_root_dir.
            var download_folder = Path.Combine(buffer_root, "packages");

            // 下载
            int total = 4, current = 1;
            // Each step reports a heading such as 1/4, and a fresh Progress wraps the step's
            // detail reports under the current heading.
            var subject = $"{current}/{total} 下载更新包";
            progress?.Report(new UpgradeProgress(subject));
            var step_progress = new Progress<StepProgress>(dp=>
            {
                progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
            });

            var results = await DownloadAsync(download_folder, PackageInfo.DownloadHost, cancellationToken: cancellationToken, progress: step_progress);
            // Any failed download stops the upgrade before extraction by returning false instead
            // of throwing; downloaded archives stay where they are.
            if(results.Any(x=>!x.Success))
            {
                subject = $"{current}/{total} 下载更新包失败";
                progress?.Report(new UpgradeProgress(subject));
                return false;
            }

            // Extraction goes to a folder named after the new version, which the finally block
            // removes at the end.
            var extract_folder = Path.Combine(buffer_root, PackageInfo.Version);

            try
            {
                // 解压
                try
                {
                    current++;
                    subject = $"{current}/{total} 展开更新包";
                    progress?.Report(new UpgradeProgress(subject));
                    step_progress = new Progress<StepProgress>(dp =>
                    {
                        progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
                    });
                    await Extract(download_folder, extract_folder, cancellationToken, step_progress);
                }
                catch
                {
                    // A partly extracted folder is removed before rethrowing so a half-written
                    // tree is never installed.
                    if(Directory.Exists(extract_folder))
                    {
                        Directory.Delete(extract_folder, true);
                    }
                    throw;
                }

                var backup_folder = Path.Combine(buffer_root, "_backup");
                // 备份
                var backup_dir = Path.Combine(backup_folder, DateTime.Now.ToString("ddHHmmss"));
                // Info file of the installed package; when it exists, its version names the backup
                // folder instead of the timestamp.
                var package_info_file = Path.Combine(app_root_dir, Default_FileName);
                try
                {
                    // 根据本版本生成备份文件夹
                    if (File.Exists(package_info_file))
                    {
                        var default_package = new Package(package_info_file);
                        backup_dir = Path.Combine(backup_folder, default_package.PackageInfo.Version);
                    }

                    // Backup runs when either backup or rollback is requested, since rollback
                    // restores from this folder. When both are false the step is skipped, but the
                    // counter still advances for installation.
                    if (backup || rollback)
                    {
                        current++;
                        subject = $"{current}/{total} 备份程序";
                        progress?.Report(new UpgradeProgress(subject));
                        step_progress = new Progress<StepProgress>(dp =>
                        {
                            progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
                        });

                        var _backup_dir = backup_dir;
                        // An existing backup folder gets a suffix from the number of folders under
                        // _backup plus one; e.g. with 1.0 and 1.1 present, a second backup of 1.0
                        // goes to 1.0_3.
                        if (Directory.Exists(backup_dir))
                        {
                            var children = Directory.GetDirectories(backup_folder);
                            _backup_dir = $"{backup_dir}_{children.Length + 1}";
                        }

                        await Utility.BackupOverwrittenFiles(app_root_dir, extract_folder, _backup_dir, cancellationToken, step_progress);
                        // backup_dir is updated only after the backup completes, so rollback reads
                        // the folder actually written.
                        backup_dir = _backup_dir;
                    }
                }
                catch
                {

                    throw;
                }

                // 拷贝文件
                try
                {
                    current++;
                    subject = $"{current}/{total} 安装更新";
                    progress?.Report(new UpgradeProgress(subject));
                    step_progress = new Progress<StepProgress>(dp =>
                    {
                        progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
                    });
                    // Copies the extracted tree over the application root; any failure here enters
                    // the rollback branch.
                    await Utility.DirectoryCopy(extract_folder, app_root_dir, cancellationToken, step_progress);
                }
                catch (Exception ex)
                {
                    // Rollback reports the error with its stack trace, calls
                    // BackupOverwrittenFiles with the backup and extract folders in swapped
                    // positions, then copies the backup over the root with isDelete set. Once that
                    // finishes, or when rollback is off, the original exception is rethrown.
                    if (rollback)
                    {
                        subject = "更新失败";
                        var msg = Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;
                        progress?.Report(new UpgradeProgress(subject, msg));

                        subject = "撤销更新";
                        step_progress = new Progress<StepProgress>(dp =>
                        {
                            progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
                        });

                        await Utility.BackupOverwrittenFiles(app_root_dir, backup_dir, extract_folder, cancellationToken, step_progress);

                        subject = "还原程序";
                        step_progress = new Progress<StepProgress>(dp =>
                        {
                            progress?.Report(new UpgradeProgress(subject, dp.Msg, dp.Percentage));
                        });

                        try
                        {
                            await Utility.DirectoryCopy(backup_dir, app_root_dir, cancellationToken, step_progress, isDelete: true);
                        }
                        catch(Exception)
                        {
                            throw;
                        }
                    }

                    throw;
                }

                // 更新本地版本信息
                ToJson(PackageInfo, package_info_file);
                // Success is returned only after the new info file has overwritten the old one, so
                // the recorded local version changes only once the files are installed.
                return true;
            }
            finally
            {
                try
                {
                    // Cleanup of the extract folder always runs, and its own errors are swallowed
                    // so they cannot replace the method's result or exception.
                    if (Directory.Exists(extract_folder))
                    {
                        Directory.Delete(extract_folder, true);
                    }
                }
                catch { }
            }
        }
    }
}
