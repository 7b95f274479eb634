/*
 * Dialog that shows an error text and copies that same text to the clipboard when Copy is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// ShowErrorMessage.xaml 的交互逻辑
    /// </summary>
    public partial class ShowErrorMessage : Window
    {
        private readonly string _error;
        public ShowErrorMessage(string error)
        {
            InitializeComponent();
            // The text is kept in a field so that Copy puts the full original text on the
            // clipboard.
            txtError.Text= _error = error;
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(_error);
            MessageBox.Show("复制成功！");
        }
    }
}
