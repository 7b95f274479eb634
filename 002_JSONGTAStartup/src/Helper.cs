/*
 * Decides whether the launcher must update, may update, or can start straight away, and performs
 * the update. Check runs a local file comparison and a server version query at the same time and
 * merges them: null means nothing to do, and a result with MustUpdate set means the update is
 * required. Upgrade fetches the target version's package manifest from the update address and
 * brings the current directory in line with it. Everything that contacts the server reads its
 * addresses from ApiClient, so ApiClient.OptimalRoute must have run first. The Win32 helpers find
 * and raise an already running instance.
 */
using JSON.GTA.API.Contract;
using JSON.GTA.Upgrade.Core;
using JSON.GTA.Upgrade.Core.Progress;
using Package = JSON.GTA.Upgrade.Core.Package;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace JSON.GTA.Startup
{
    public class Helper
    {
        /// <summary>
        /// Loaded from the default package file when Helper is first touched, and shared by the
        /// file check, the version query and the main window's version text.
        /// </summary>
        public static readonly Package CurrentPackage = new Package(Package.Default_FileName);

        /// <summary>
        /// Standard Win32 ShowWindow commands: 5 shows the window in its current size, 3 maximizes
        /// it.
        /// </summary>
        const int SW_SHOW = 5;
        const int SW_MAXIMIZE = 3;
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool QueryFullProcessImageName(IntPtr hProcess, UInt32 dwFlags, System.Text.StringBuilder lpExeName, ref UInt32 lpdwSize);
        /// <summary>
        /// 显示指定的窗口
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);



        /// <summary>
        /// Level 0 is the normal launch; level 1 skips the local file check and is also sent to the
        /// server. For example, if the server cannot be reached but local files differ from the
        /// package, the result carries the current version with MustUpdate forced true, so the
        /// current version is reinstalled.
        /// </summary>
        public static async Task<UserVersionInfo> Check(byte level = 0)
        {
            var checkappfile_task = CheckAppFiles(level);
            var checklatestversion_task = GetLatestVersion(level);
            await Task.WhenAll(checkappfile_task, checklatestversion_task);
            var version_info = checklatestversion_task.Result;
            // A failed or empty server answer is treated as "the current version is the latest",
            // so a network error never blocks startup by itself.
            if (version_info == null)
            {
                version_info = new UserVersionInfo
                {
                    MustUpdate = false,
                    VersionId = CurrentPackage.PackageInfo.Version
                };
            }
            // A required update comes either from damaged or missing local files or from a
            // different server version that is marked mandatory.
            if (!checkappfile_task.Result || (version_info.VersionId != CurrentPackage.PackageInfo.Version && version_info.MustUpdate))
            {
                version_info.MustUpdate = true;
                return version_info;
            }
            // A different version that is not mandatory is returned with MustUpdate false, so the
            // caller can offer it as optional.
            if (version_info.VersionId != CurrentPackage.PackageInfo.Version)
            {
                return version_info;
            }
            return null;
        }

        public static Task<bool> CheckAppFiles(byte level)
        {
            if (level == 1)
            {
                return Task.FromResult(true);
            }
            return Task.Run(() =>
            {
                // A package with no readable information counts as a failed file check and leads
                // to a forced reinstall.
                if (CurrentPackage.PackageInfo == PackageInfo.Empty)
                {
                    return false;
                }
                // Any difference between the package and the files in the working directory means
                // the files need repair.
                if (CurrentPackage.CompareWithFolder(Environment.CurrentDirectory).HasUpgrade)
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Every exception is swallowed and turned into null, which Check reads as "no newer
        /// version".
        /// </summary>
        public static Task<UserVersionInfo> GetLatestVersion(byte level)
        {
            return Task.Run(() =>
            {
                try
                {
                    int memberid = 0;
                    // The member id comes from a text file under Settings in the working directory
                    // and falls back to 0 if the file is missing or not an integer. Surrounding
                    // whitespace such as a trailing newline still parses, so "42\r\n" gives 42.
                    var loginid_file = Path.Combine(Directory.GetCurrentDirectory(), "Settings", "LoginIdRecord.txt");
                    if (File.Exists(loginid_file))
                    {
                        var text = File.ReadAllText(loginid_file);
                        if (int.TryParse(text, out int id))
                        {
                            memberid = id;
                        }
                    }
                    return ApiClient.GetLoginClient().QueryUserVersion(new VersionInfoRequest
                    {
                        MemberId = memberid,
                        CurrentVersion = CurrentPackage.PackageInfo.Version,
                        Level = level
                    });
                }
                catch (Exception)
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// 执行更新操作
        /// </summary>
        /// <param name="version"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public static async Task<bool> Upgrade(string version, CancellationToken cancellationToken = default, IProgress<UpgradeProgress> progress = null)
        {
            Package package_new = null;
            // With the default address and version "1.2.3", this builds
            // ".../UpdatePackage/1.2.3.json". The update address must end with a slash for this to
            // work.
            string package_url = ApiClient.GetUpdateUri() + version + ".json";
            try
            {
                package_new = await Package.FromUrlAsync(package_url);
            }
            catch (Exception e)
            {
                var detail = "获取更新包" + package_url + "失败，请联系客服！";
                var tooltip = e.Message + Environment.NewLine + e.StackTrace;
                // A failed manifest download is reported through progress and returns false
                // instead of throwing. Exceptions from the upgrade step that follows still reach
                // the caller.
                progress?.Report(new UpgradeProgress(detail, tooltip));
                return false;
            }
            var current_dir = Environment.CurrentDirectory;
            return await package_new.CompareWithFolder(current_dir).Upgrade(current_dir, cancellationToken: cancellationToken, progress: progress);
        }
        public static void HandleRunningInstance(Process instance)
        {
            // A window whose title matches the fixed title is only shown, and any other window is
            // maximized.
            ShowWindowAsync(instance.MainWindowHandle, instance.MainWindowTitle == "全球交易助手" ? SW_SHOW : SW_MAXIMIZE);//显示或最大化
            SetForegroundWindow(instance.MainWindowHandle);//置于最前台
        }
        /// <summary>
        /// 获取进程路径
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        public static string GetProcessPath(Process process)
        {
            try
            {
                if (process.HasExited)
                    return null; // 进程可能已终止
                // The buffer holds up to 1024 characters. The size is passed by reference because
                // the API reads it as the capacity and writes back the path length.
                var capacity = 1024;
                StringBuilder stringBuilder = new StringBuilder(capacity);

                uint size = (uint)stringBuilder.Capacity;
                if (QueryFullProcessImageName(process.Handle, 0, stringBuilder, ref size))
                {
                    return stringBuilder.ToString();
                }
                else
                {
                    int errorCode = Marshal.GetLastWin32Error();
                    // 回退方案：尝试获取主模块路径
                    try
                    {
                        // If the native query fails, this falls back to the main module path. If
                        // that also throws, the error is logged and null is returned.
                        return process.MainModule?.FileName; }
                    catch (Exception)
                    {
                        Console.WriteLine($"无法获取进程路径(PID: {process.Id}), 错误码: {errorCode}");
                        return null;
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("进程访问错误: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("获取进程路径时发生异常: " + ex.Message);
            }
            return null;
        }
    }
}
