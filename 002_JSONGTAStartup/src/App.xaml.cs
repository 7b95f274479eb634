/*
 * Makes the launcher run from its own folder and lets only one copy of a given executable run at a
 * time. At startup, RunningInstance looks for another process with the same name whose executable
 * path matches this one. If it finds one, that process goes to Helper.HandleRunningInstance and
 * this copy exits.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.Security.AccessControl;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The launcher works in its own folder (packageinfo.json, the upgrade, the assistant's
            // exe), whatever folder it was started from.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            //关键代码Start
            var process = RunningInstance();
            // A match means the same executable is already running, so this copy exits with code 0
            // before base.OnStartup runs.
            if (process != null)
            {
                Helper.HandleRunningInstance(process);
                Environment.Exit(0);
            }
            //关键代码 End
            base.OnStartup(e);
        }

        private static Process RunningInstance()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                Process[] others = Process.GetProcessesByName(current.ProcessName);

                //遍历与当前进程名称相同的进程列表
                foreach (Process process in others)
                {
                    //如果实例已经存在则忽略当前进程
                    if (process.Id != current.Id)
                    {
                        //保证要打开的进程同已经存在的进程来自同一文件路径
                        string path1 = Helper.GetProcessPath(current);
                        string path2 = Helper.GetProcessPath(process);
                        // An empty path2 is skipped, so a process whose path can't be read never
                        // counts as a match. Paths that differ only in letter case count as the
                        // same.
                        if (!string.IsNullOrEmpty(path2) && string.Equals(path1, path2, StringComparison.OrdinalIgnoreCase))
                        {
                            return process;//返回已经存在的进程
                        }
                    }
                }
                return null;//没有发现 
            }
            catch (Exception ex)
            {
                // Any failure while listing or inspecting processes is shown to the user and
                // treated as no other instance, so startup goes on.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                return null;
            }
        }
    }
}
