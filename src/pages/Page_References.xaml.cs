using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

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

            this.mainWindow = mainWindow;
            // All pasting into the reference box goes through OnDescriptionPaste.
            DataObject.AddPastingHandler(rtbPageReferences, this.OnDescriptionPaste);

            // Removes the empty paragraph a new RichTextBox starts with, so pasted references
            // don't follow a blank line.
            rtbPageReferences.Document.Blocks.Remove(rtbPageReferences.Document.Blocks.FirstBlock);
        }

        /// <summary>
        /// Replaces the default paste with plain Unicode text added as a new zero-margin paragraph
        /// at the end of the document, whatever the caret position, and then moves the caret to the
        /// end. Data without text is pasted the normal way.
        /// </summary>
        private void OnDescriptionPaste(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
                return;

            var text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
            if (string.IsNullOrEmpty(text))
                return;

            var rtb = (RichTextBox)sender;
            // Cancel before adding the paragraph, otherwise the original formatted data would be
            // inserted as well.
            e.CancelCommand();

            Paragraph para = new Paragraph();
            para.Margin = new Thickness(0);
            para.Inlines.Add(text);
            rtb.Document.Blocks.Add(para);

            rtb.CaretPosition = rtb.CaretPosition.DocumentEnd;
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {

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
