/*
 * Launcher window that chooses between starting the viewer program and updating it. The
 * constructor reads the -test, -check and -debug flags. Unless -check is given, it handles a
 * viewer already running from the same folder: it either brings that viewer forward and exits, or
 * ends it. On load, it configures ApiClient, asks Helper.Check for a decision, and then runs a
 * required update, offers an optional one, starts the viewer, or reports that the version is
 * current. The offered version is kept in versionId for the Update button. A successful upgrade
 * starts the viewer and closes this window.
 */
using JSON.GTA.API.Contract;
using JSON.GTA.Startup.Properties;
using JSON.GTA.Upgrade.Core;
using JSON.GTA.Upgrade.Core.Progress;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Test mode skips the version check and lets the user type any version to install.
        /// </summary>
        private bool _test;
        /// <summary>
        /// Check mode is an update-only run: it never starts the viewer and ends a running one
        /// before replacing files.
        /// </summary>
        private bool _check;
        /// <summary>
        /// In debug mode a failed upgrade also opens a dialog with the full error.
        /// </summary>
        private bool _debug;

        public byte Level { get; set; }

        private System.Windows.Forms.NotifyIcon _trayIcon;


        /// <summary>
        /// File paths of the tray animation frames, cycled by Timer_Tick.
        /// </summary>
        private string[] _iconFrames;
        private int _currentFrame;
        private DispatcherTimer _timer;

        /// <summary>
        /// Version offered at load time or typed in test mode. Update_Click does nothing while it
        /// is empty.
        /// </summary>
        string versionId;

        public MainWindow()
        {
            InitializeComponent();
            var args = Environment.GetCommandLineArgs();

            _test = args.Contains("-test");
            _check = args.Contains("-check");
            _debug = args.Contains("-debug");
            if (!_check)
            {
                var instance = GetViewProcess();
                if (instance != null)
                {
                    ShowConfirm showConfirm = new ShowConfirm();
                    showConfirm.ShowDialog();
                    // A closed dialog (null) is handled like choosing to keep the old instance: it
                    // is brought forward and this launcher exits at once. Only an explicit false
                    // ends the old instance so startup can continue.
                    if (showConfirm.IsClose == true || showConfirm.IsClose == null)
                    {
                        Helper.HandleRunningInstance(instance);
                        Environment.Exit(0);
                    }
                    else
                    {
                        instance.Kill();
                    }
                }
            }

            this.Loaded += this.MainWindow_Loaded;
        }



        private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Must run before Helper.Check and Helper.Upgrade, which read the server and update
            // addresses from ApiClient.
            ApiClient.OptimalRoute();

            txtUpdate.Text = "正在加载...";
            pbNormal.IsIndeterminate = true;
            try
            {
                if (_test)
                {
                    setHintUI();
                    txtVersion.Visibility = Visibility.Visible;
                    return;
                }
                // Check mode passes level 1, which skips the local file comparison.
                var version_info = await Helper.Check(_check ? (byte)1 : (byte)0);
                spUpdate.Visibility = Visibility.Hidden;
                if (version_info != null)
                {
                    if (version_info.MustUpdate)
                    {
                        // Required updates run without asking, in -check mode after ending the
                        // running assistant as the Update button does; optional ones show the
                        // prompt and keep versionId for the Update button.
                        if (_check)
                            GetViewProcess()?.Kill();
                        await Upgrade(version_info.VersionId);
                    }
                    else
                    {
                        setHintUI();
                        txtVersionHint.Text = "发现新的版本：" + version_info.VersionId + "，是否更新？";
                        versionId = version_info.VersionId;
                    }
                }
                else
                {
                    // Null means the version is already current: a normal launch starts the
                    // viewer, while check mode only shows the current version and a Close button.
                    if (!_check)
                    {
                        await start();
                    }
                    else
                    {
                        txtVersionHint.Text = "当前版本：" + Helper.CurrentPackage.PackageInfo.Version + "(已使用最新版本，无需更新)";
                        setClose();
                    }

                }

            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.ToString());
            }
        }

        public static Process GetViewProcess()
        {
            // Only a viewer started from this executable's own folder counts, so copies installed
            // in other folders are left alone.
            string baseDirectory = System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            string processName = "JSON.GTA.View";
            try
            {
                Process[] processes = Process.GetProcessesByName(processName);

                foreach (Process process in processes)
                {
                    string processPath = Helper.GetProcessPath(process);
                    // A process whose path cannot be read gives a null directory and never
                    // matches.
                    string processDirectory = System.IO.Path.GetDirectoryName(processPath);

                    if (processDirectory == baseDirectory)
                    {
                        return process;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                // Errors are shown and then treated as "no instance running".
                System.Windows.Forms.MessageBox.Show(e.Message + Environment.NewLine + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Progress state: the progress bar is determinate and the prompt and close button are
        /// hidden while files change.
        /// </summary>
        private void setUpgradeUI()
        {
            spUpdate.Visibility = Visibility.Visible;
            pbNormal.IsIndeterminate = false;
            spBack.Visibility = Visibility.Visible;
            borUpdateHint.Visibility = Visibility.Hidden;
            btnMainClose.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Prompt state for an optional update. In check mode it also shows the hint about closing.
        /// </summary>
        private void setHintUI()
        {
            spUpdate.Visibility = Visibility.Hidden;
            spBack.Visibility = Visibility.Hidden;
            borUpdateHint.Visibility = Visibility.Visible;
            if (_check)
            {
                txtCloseHint.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// Final state: only the message and the Close button remain.
        /// </summary>
        private void setClose()
        {
            spUpdate.Visibility = Visibility.Hidden;
            spBack.Visibility = Visibility.Hidden;
            borUpdateHint.Visibility = Visibility.Visible;
            btnNotUpdate.Visibility = Visibility.Hidden;
            btnUpdate.Visibility = Visibility.Hidden;
            btnClose.Visibility = Visibility.Visible;
            txtCloseHint.Visibility = Visibility.Hidden;
        }

        private async Task Upgrade(string version)
        {
            txtCurrentVersion.Text = "更新版本：" + version;
            setUpgradeUI();
            IList<string> logs = new List<string>();
            // Progress<T> is created on the UI thread, so each report runs back on it and can
            // update controls. A missing percentage sets the bar to 0.
            IProgress<UpgradeProgress> progress = new Progress<UpgradeProgress>(up =>
            {
                txtUpdate.Text = up.Subject;
                txtUpdate.ToolTip = up.Subject;
                pbNormal.Value = up.ProgressPercentage.HasValue ? up.ProgressPercentage.Value : 0;
                logs.Add(up.Subject + " " + up.Detail);
            });
            try
            {
                if (await Helper.Upgrade(version, progress: progress))
                {
                    // Only a successful upgrade starts the viewer. A false result leaves the
                    // window open with the last reported message.
                    await start();
                }
            }
            catch (Exception error)
            {
                var tooltip = error.Message + Environment.NewLine + error.StackTrace;
                logs.Add(tooltip);
                if (_debug)
                {
                    ShowErrorMessage show = new ShowErrorMessage(tooltip);
                    show.ShowDialog();
                }
                progress.Report(new UpgradeProgress("更新失败 请联系客服！", tooltip));
            }
            finally
            {
                btnMainClose.Visibility = Visibility.Visible;
                // The log in the working directory is replaced only when something was recorded.
                if (logs.Any())
                {
                    string upgradelogfile = "upgrade.log";
                    if (File.Exists(upgradelogfile))
                    {
                        File.Delete(upgradelogfile);
                    }
                    File.WriteAllLines(upgradelogfile, logs);
                }
            }
        }

        private void RestoreWindow(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = WindowState.Normal;
        }

        private void ExitApplication(object sender, EventArgs e)
        {
            // The tray icon is hidden first so that it is removed before the application shuts
            // down.
            _trayIcon.Visible = false;
            Application.Current.Shutdown();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Wraps around the frame list: with 3 frames the index runs 0, 1, 2, 0.
            _currentFrame = (_currentFrame + 1) % _iconFrames.Length;
            _trayIcon.Icon = new System.Drawing.Icon(_iconFrames[_currentFrame]);
        }

        private System.Drawing.Icon LoadIconFromResource(string resourceName)
        {
            // 确保资源名称与嵌入资源的命名一致
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                // A resource name that does not match an embedded resource exactly gives a null
                // stream, which is turned into FileNotFoundException.
                if (stream != null)
                {
                    return new System.Drawing.Icon(stream);
                }
                else
                {
                    throw new FileNotFoundException($"资源 {resourceName} 未找到.");
                }
            }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private async void NotUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Skipping the update starts the current viewer, except in check mode, which only
            // closes.
            if (!_check)
            {
                await start();
            }
            else
            {
                this.Close();
            }
        }

        private async Task start()
        {
            txtUpdate.Text = "正在启动...";
            await Task.Run(() =>
            {
                // The viewer is started from the working directory with the -fromstartup flag, on
                // a pool thread so the UI stays responsive.
                Process.Start(new ProcessStartInfo(Path.Combine(Environment.CurrentDirectory, "JSON.GTA.View.exe"), "-fromstartup"));
            });
            this.Close();
        }

        private async void Update_Click(object sender, RoutedEventArgs e)
        {
            if (_test)
            {
                // In test mode the typed version replaces any offered one. An empty box stops here
                // with a prompt.
                if (!string.IsNullOrWhiteSpace(txtVersion.Text))
                {
                    versionId = txtVersion.Text;
                }
                else
                {
                    MessageBox.Show("请输入版本号！");
                    return;
                }
            }
            if (_check)
            {
                try
                {
                    // In -check mode the running assistant must be ended before files are
                    // replaced; when none is running there is nothing to end.
                    var process = GetViewProcess();
                    process?.Kill();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // If the running viewer cannot be ended, no files are touched: the failure is
                    // shown in red and only Close remains.
                    txtVersionHint.Text = "更新失败，无法结束“全球交易助手”进程";
                    txtVersionHint.Foreground = new SolidColorBrush(Colors.Red);

                    setClose();
                    return;
                }

            }
            if (!string.IsNullOrWhiteSpace(versionId))
                await this.Upgrade(versionId);
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the user drag the borderless window by pressing a mouse button on the grid.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }

}
