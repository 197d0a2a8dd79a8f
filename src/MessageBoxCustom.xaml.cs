using System.Windows;

namespace EzArticle
{
    /// <summary>
    /// Interaction logic for MessageBoxCustom.xaml. The message type is shown as the title. Ok and
    /// Yes close the dialog with DialogResult true, Cancel and No with false.
    /// </summary>
    public partial class MessageBoxCustom : Window
    {
        public MessageBoxCustom(string message, MessageType type, MessageButtons buttons)
        {
            InitializeComponent();
            txtMessage.Text = message;
            Title = type.ToString();
            btnOk.Visibility = buttons == MessageButtons.YesNo ? Visibility.Collapsed : Visibility.Visible;
            btnCancel.Visibility = buttons == MessageButtons.OkCancel ? Visibility.Visible : Visibility.Collapsed;
            btnYes.Visibility = buttons == MessageButtons.YesNo ? Visibility.Visible : Visibility.Collapsed;
            btnNo.Visibility = btnYes.Visibility;
        }

        private void BtnAccept_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void BtnRefuse_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
