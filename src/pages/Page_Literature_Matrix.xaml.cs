/*
 * Edits a literature matrix as a grid. The page keeps a List of LiteratureMatrix rows and binds it
 * as the DataGrid's ItemsSource. The New and Delete buttons change the list directly and then
 * refresh the grid, because a plain List sends no change notice. The font-control handlers are
 * empty, and saving and navigation go to MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml.Serialization;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_Literature_Matrix.xaml
    /// </summary>
    public partial class Page_Literature_Matrix : Page
    {
        private MainWindow mainWindow;

        /// <summary>
        /// Each LiteratureMatrix is one grid row. Every column is a string, and XmlRoot with an
        /// empty namespace sets how XmlSerializer writes the element.
        /// </summary>
        [XmlRoot(Namespace = "", IsNullable = false)]
        public class LiteratureMatrix
        {
            public string No { get; set; }
            public string Author { get; set; }
            public string Topic { get; set; }
            public string Year { get; set; }
            public string Findings { get; set; }
            public string Method { get; set; }
            public string ContextualGap { get; set; }
            public string VariableGap { get; set; }
            public string RelationshipStrength { get; set; }
        }

        /// <summary>
        /// The grid shows this list itself, so changes to it appear only after Items.Refresh.
        /// </summary>
        public List<LiteratureMatrix> lstLiteratureMatrixData = new List<LiteratureMatrix>();

        public Page_Literature_Matrix(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();

            this.mainWindow = mainWindow;

            datagridLiteratureMatrix.ItemsSource = lstLiteratureMatrixData;
        }

        private void InitializeControls()
        {
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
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

        private void References_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void Writing_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowWritingWindow();
        }

        private void NewRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
                // A new row starts with every column set to an empty string and is appended at the
                // end.
                lstLiteratureMatrixData.Add(new LiteratureMatrix
                {
                    No = "",
                    Author = "",
                    Topic = "",
                    Year = "",
                    Findings= "",
                    Method = "",
                    ContextualGap = "",
                    VariableGap = "",
                    RelationshipStrength = "",
                });
                datagridLiteratureMatrix.ItemsSource = lstLiteratureMatrixData;

                // Items.Refresh is not allowed while an edit is open, so any pending edit is
                // committed first; the two calls close a cell edit and then a row edit.
                datagridLiteratureMatrix.CommitEdit();
                datagridLiteratureMatrix.CommitEdit();
                datagridLiteratureMatrix.Items.Refresh();
            }
            catch(Exception ex)
            {
                // Errors are shown in full, stack trace included, instead of ending the app.
                MessageBox.Show(ex.ToString());
            }
        }

        private void DeleteRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstLiteratureMatrixData.Count > 0)
                {
                    // With no row selected, SelectedIndex is -1 and RemoveAt throws; the catch
                    // below then shows the error.
                    lstLiteratureMatrixData.RemoveAt(datagridLiteratureMatrix.SelectedIndex);
                    datagridLiteratureMatrix.ItemsSource = lstLiteratureMatrixData;

                    datagridLiteratureMatrix.CommitEdit();
                    datagridLiteratureMatrix.CommitEdit();
                    datagridLiteratureMatrix.Items.Refresh();
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
