/*
 * Confirmation dialog whose OK and Cancel buttons set IsClose to true or false and assign
 * DialogResult. That closes a window opened with ShowDialog and returns the same value.
 */
using System.Windows;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// ShowConfirm.xaml 的交互逻辑
    /// </summary>
    public partial class ShowConfirm : Window
    {
        public ShowConfirm()
        {
            InitializeComponent();
        }

        public bool? IsClose { get; set; }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.IsClose = true;
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.IsClose = false;
            DialogResult = false;
        }
    }
}
