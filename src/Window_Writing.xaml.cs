using System.ComponentModel;
using System.Windows;

namespace EzArticle
{
    /// <summary>
    /// Interaction logic for Window_Writing.xaml
    /// </summary>
    public partial class Window_Writing : Window
    {
        private MainWindow mainWindow;

        public Window_Writing(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
        }

        /// <summary>
        /// Hides the window instead of closing it, so MainWindow.ShowWritingWindow can show it again.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
