using System.Windows;
using System.Windows.Controls;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_Calendar.xaml
    /// </summary>
    public partial class Page_Calendar : Page
    {
        /// <summary>
        /// Shows only the calendar control; no state is kept.
        /// </summary>
        public Page_Calendar()
        {
            InitializeComponent();
        }
    }
}
