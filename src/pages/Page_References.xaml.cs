/*
 * Runs a single reference-list editor. Pasted text is caught and added as a new plain paragraph at
 * the end of the document, and the font controls apply to the box's current selection. Saving goes
 * to the MainWindow instance given to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_References.xaml
    /// </summary>
    public partial class Page_References : Page
    {
        private MainWindow mainWindow;

        public Page_References(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();

            this.mainWindow = mainWindow;
            // Registers OnDescriptionPaste for every paste into the box.
            DataObject.AddPastingHandler(rtbPageReferences, this.OnDescriptionPaste);

            rtbPageReferences.Document.Blocks.Remove(rtbPageReferences.Document.Blocks.FirstBlock);
        }

        private void OnDescriptionPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Data with no text form is left to the default paste.
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
                return;

            var text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
            if (string.IsNullOrEmpty(text))
                return;

            var rtb = (RichTextBox)sender;
            // Cancelling the built-in paste keeps the source formatting out, so only the plain
            // text is inserted below.
            e.CancelCommand();

            Paragraph para = new Paragraph();
            // Zero margin keeps pasted paragraphs from taking the default spacing between
            // paragraphs.
            para.Margin = new Thickness(0);
            para.Inlines.Add(text);
            // The paragraph always goes at the end of the document, wherever the caret is.
            rtb.Document.Blocks.Add(para);

            // Moves the caret after the pasted text so typing continues there.
            rtb.CaretPosition = rtb.CaretPosition.DocumentEnd;
        }

        private void InitializeControls()
        {
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                rtbPageReferences.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typed text that is not a valid font size leaves the selection unchanged.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            rtbPageReferences.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
        }

        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Hyperlink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }
    }
}
