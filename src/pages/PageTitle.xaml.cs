using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using EzArticle.pages;
using Word = Microsoft.Office.Interop.Word;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for page_title.xaml
    /// </summary>
    public partial class Page_Title : Page
    {
        private MainWindow mainWindow;
        public Page_Title(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
            InitializeControls();
            // The guidance pane is read-only, so this constructor is the only place that fills it;
            // the text is appended to the empty document the control starts with.
            rtbContent.AppendText
            (" The choice of title is an initial start for researchers to conduct research. " +
              "But before a topic is chosen," +
                 "the researcher needs to be clear about the research problem." +
                    "Based on the problem of the study, " +
                        "the title of the study will be formed and " +
                            "formulated effectively");
            RtbUtilities.RichtextBox_Justify(rtbContent);
        }

        private void InitializeControls()
        {
            // Sorting by Source keeps the list in name order, which the system font set does not
            // guarantee.
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
 
            if ((cmbFontFamily.SelectedItem != null))
            {
               
                // SelectedItem is a FontFamily from the sorted list, so it is applied as is; a
                // null item is skipped because the selection is also set to null when the caret
                // lands on mixed fonts.
                rtbTitle.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The size is applied on every keystroke, so typing "14" applies 1 and then 14. Text
            // that is no valid size, such as an empty box or a word, is skipped.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            rtbTitle.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
           
        }

        private void rtbTitle_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var selectionWeight = rtbTitle.Selection.GetPropertyValue(TextElement.FontWeightProperty);
            // GetPropertyValue returns UnsetValue when the selection mixes values, so the toggle
            // is cleared rather than compared against it.
            btnBold.IsChecked = (selectionWeight != DependencyProperty.UnsetValue) && selectionWeight.Equals(FontWeights.Bold);
            var selectionStyle = rtbTitle.Selection.GetPropertyValue(TextElement.FontStyleProperty);
            btnItalic.IsChecked = (selectionStyle != DependencyProperty.UnsetValue) && selectionStyle.Equals(FontStyles.Italic);
            var selectionDecorations = rtbTitle.Selection.GetPropertyValue(Inline.TextDecorationsProperty);
            btnUnderline.IsChecked = (selectionDecorations != DependencyProperty.UnsetValue) && selectionDecorations.Equals(TextDecorations.Underline);
            var selectedFontFamily = rtbTitle.Selection.GetPropertyValue(TextElement.FontFamilyProperty);
            // Setting these two combo boxes from the caret raises their change handlers, which
            // apply the same value back to the selection. A selection of mixed sizes leaves the
            // size box empty, so nothing is applied to it.
            cmbFontFamily.SelectedItem = selectedFontFamily;
            var selectionFontSize = rtbTitle.Selection.GetPropertyValue(TextElement.FontSizeProperty);
            cmbFontSize.Text = (selectionFontSize != DependencyProperty.UnsetValue) ? selectionFontSize.ToString() : "";

            
            // Every caret move re-centres all title paragraphs, so any alignment the user sets on
            // the title does not last past the next selection change.
            foreach (Block bk in rtbTitle.Document.Blocks)
            {
                bk.TextAlignment = TextAlignment.Center;
            }
        }



       

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

    

        


        private void RtbAuthors_SelectionChanged(object sender, RoutedEventArgs e)
        {

        }
        private void ButtonAuthorsAdd_Click(object sender, RoutedEventArgs e)
        {
            // Empty text is skipped, but duplicates and the grey placeholder text can still be
            // added.
            if (!string.IsNullOrEmpty(TextBox_Author.Text))
            {
                ListAuthors.Items.Add(TextBox_Author.Text);
            }
        }

        private void ButtonAuthorsRemove_Click(object sender, RoutedEventArgs e)
        {
            // The selected entry is removed; with nothing selected, the entry equal to the typed
            // name is removed instead, so one click removes one name.
            if (ListAuthors.SelectedItem != null)
            {
                ListAuthors.Items.Remove(ListAuthors.SelectedItem);
            }
            else
            {
                ListAuthors.Items.Remove(TextBox_Author.Text);
            }
        }

        private void TextBox_Author_GotFocus(object sender, EventArgs e)
        {
            // Only the grey placeholder is cleared, so a name the user had already typed stays.
            if (TextBox_Author.Text == "Author name")
            {
                TextBox_Author.Text = "";
                TextBox_Author.Foreground = Brushes.Black;
            }
        }
    }
}
