using System.Windows;

namespace EzArticle
{
    /// <summary>
    /// Interaction logic for WindowWebPage.xaml. MainWindow navigates FrameWithinGrid to the
    /// search page before showing it.
    /// </summary>
    public partial class WindowWebPage : Window
    {
        public WindowWebPage()
        {
            InitializeComponent();
        }
    }
}
