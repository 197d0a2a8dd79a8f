using System.ComponentModel;
using System.Windows;

namespace EzArticle
{
    /// <summary>
    /// Interaction logic for Window_Literature_1.xaml
    /// </summary>
    public partial class Window_Literature_1 : Window
    {
        private MainWindow mainWindow;

        public Window_Literature_1(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
        }

        /// <summary>
        /// Hides the window instead of closing it, so MainWindow.ShowLiterature1Window can show it
        /// again.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
