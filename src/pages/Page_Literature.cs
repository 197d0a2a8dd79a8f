/*
 * Sets up a literature review page whose grid lists themes, each with up to five sources, all
 * stored in lstLiteratureReviewData. The new-row and delete-row buttons change that list and then
 * refresh the grid. Saving, the writing window and the reference window are handed off to
 * MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_Literature.xaml
    /// </summary>
    public partial class Page_Literature : Page
    {

        private MainWindow mainWindow;
        /// <summary>
        /// Public backing list for the grid. Rows typed into the grid and rows added or removed by
        /// the buttons all end up in this list.
        /// </summary>
        public List<LiteratureReview> lstLiteratureReviewData = new List<LiteratureReview>();

        /// <summary>
        /// The XmlRoot attribute lets a row be serialized as a root XML element with no namespace,
        /// and IsNullable false means no nil marker is written for a null row.
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class LiteratureReview
        {
            public string Theme { get; set; }
            public string Source1 { get; set; }
            public string Source2 { get; set; }
            public string Source3 { get; set; }
            public string Source4 { get; set; }
            public string Source5 { get; set; }
        }

        public Page_Literature(MainWindow mainWindow)
        {
            InitializeComponent();

            this.mainWindow = mainWindow;

            InitializeControls();
            
            datagridThemes.ItemsSource = lstLiteratureReviewData;
        }
        private void InitializeControls()
        {
            //Font family
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            //Font size
            List<double> fontSizes = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            cmbFontSize.ItemsSource = fontSizes;
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
           
        }

        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
           
        }

        private void Writing_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowWritingWindow();
        }

        private void References_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void NewRow_Click(object sender, RoutedEventArgs e)
        {

            // New rows start with empty strings rather than nulls, so every column shows blank
            // text.
            lstLiteratureReviewData.Add(new LiteratureReview() { Theme = "", Source1 = "", Source2 = "", Source3 = "", Source4 = "", Source5 = ""  });
                datagridThemes.ItemsSource = lstLiteratureReviewData;
            datagridThemes.CommitEdit();
            datagridThemes.CommitEdit();

            // A plain List raises no change notifications, so the grid only shows the added or
            // removed row after Items.Refresh.
            datagridThemes.Items.Refresh();
        }

        private void DeleteRow_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, and the bounds checks turn that case
            // into a no-op instead of an exception from RemoveAt.
            if (lstLiteratureReviewData.Count > 0 && datagridThemes.SelectedIndex >= 0 && datagridThemes.SelectedIndex < lstLiteratureReviewData.Count)
            {
                lstLiteratureReviewData.RemoveAt(datagridThemes.SelectedIndex);
                datagridThemes.ItemsSource = lstLiteratureReviewData;
                datagridThemes.CommitEdit();
                datagridThemes.CommitEdit();

                datagridThemes.Items.Refresh();
            }
        }
    }
}
