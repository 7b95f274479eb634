/*
 * Small window that opens in the bottom-right corner of the screen's work area. Each of its two
 * buttons shows a message box and then hides the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// InstallWindow.xaml 的交互逻辑
    /// </summary>
    public partial class InstallWindow : Window
    {
        public InstallWindow()
        {
            InitializeComponent();
            // The window is aligned to the corner using its own design-time Height and Width, so
            // these must be fixed sizes, not automatic ones.
            Top = System.Windows.SystemParameters.WorkArea.Height - this.Height;
            Left = System.Windows.SystemParameters.WorkArea.Width - this.Width;
        }

        private void NextStartupButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("下次启动安装设置已完成！");
            this.Hide();
        }

        private void ImmediateInstallButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("正在进行安装...");
            this.Hide();
        }
    }
}
