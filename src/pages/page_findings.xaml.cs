/*
 * Fills four guidance boxes with fixed advice on writing a results section, and lets the user
 * format four separate editing boxes. A font family or size picked in the toolbar combos, and the
 * plain-text reset run by the alignment button, go to whichever editing box reports focus. The
 * boxes are checked in the fixed order 1, 2, 3, 4, and nothing happens if none is focused. Save
 * goes through the MainWindow instance stored by the constructor, while the references and writing
 * buttons call static MainWindow members, so they need no page state.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using DColor = System.Drawing.Color;
using MColor = System.Windows.Media.Color;


namespace EzArticle.pages
{

    
    public partial class Page_Findings : Page
    {
        /// <summary>
        /// Owning window, assigned in the constructor and used only by the save button to reach the
        /// document-saving logic.
        /// </summary>
        MainWindow mainWindow;

        public Page_Findings(MainWindow mainWindow)
        {

            InitializeComponent();
            // Runs after InitializeComponent because that call creates cmbFontFamily and
            // cmbFontSize from the XAML; before it, both fields are still null.
            InitializeControls();

            this.mainWindow = mainWindow;

            // AppendText adds to the end of the box's current content rather than replacing it, so
            // each box keeps whatever the XAML already placed in it.
            rtbFindingsText1.AppendText("The results section of the research paper is where you report the findings of your study based upon the information gathered as a result of the methodology [or methodologies] you applied. " +
                "The results section should simply state the findings, without bias or interpretation, and arranged in a logical sequence." +
                "The results section should always be written in the past tense. A section describing results [a.k.a., findings] is particularly necessary if your paper includes data generated from your own research.");
            rtbFindingsText2.AppendText("When formulating the results section, it's important to remember that the results of a study do not prove anything. " +
                "Research results can only confirm or reject the research problem underpinning your study. " +
                "However, the act of articulating the results helps you to understand the problem from within, to break it into pieces, and to view the research problem from various perspectives.");
            rtbFindingsText3.AppendText("The page length of this section is set by the amount and types of data to be reported. " +
                "Be concise, using non-textual elements, such as figures and tables, if appropriate," +
                "to present results more effectively. In deciding what data to describe in your results section, you must clearly distinguish material that would normally be included in a research paper from any raw data or other material that could be included as an appendix.");
            rtbFindingsText4.AppendText("Avoid providing data that is not critical to answering the research question. " +
                "The background information you described in the introduction section should provide the reader with any additional context or explanation needed to understand the results. " +
                "A good rule is to always re-read the background section of your paper after you have written up your results to ensure that the reader has enough context to understand the results [and, later, how you interpreted the results in the discussion section of your paper]");

        }


        private void InitializeControls()
        {

            // Families are sorted by their Source name so the list reads alphabetically; each item
            // is a FontFamily object, which the family handler passes unchanged to
            // ApplyPropertyValue.
            cmbFontFamily.ItemsSource = System.Windows.Media.Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Preset sizes in device-independent units; the combo text can also hold any typed
            // value, which the size handler parses on every text change.
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }


        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // SelectedItem is null when nothing is picked, and in that case no box is changed.
            if (cmbFontFamily.SelectedItem != null)
            {
                // Only the first focused box is changed. On an empty selection, ApplyPropertyValue
                // sets the style at the caret, so it applies to the text typed next.
                if (rtbResult1.IsFocused)
                    rtbResult1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbResult2.IsFocused)
                    rtbResult2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbResult3.IsFocused)
                    rtbResult3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbresult4.IsFocused)
                    rtbresult4.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);

            }
        }


        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The combo text is read as a number, and text that is no valid size, such as an
            // empty box or a word, is skipped.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            // Example: typing "14" applies 14 to the selection of the focused box, while "0" or
            // "-3" fails IsValidValue and returns above. Each keystroke fires this handler, so
            // typing "1" then "4" applies 1 and then 14.
            if (rtbResult1.IsFocused)
                rtbResult1.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbResult2.IsFocused)
                rtbResult2.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbResult3.IsFocused)
                rtbResult3.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbresult4.IsFocused)
                rtbresult4.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
        }

        /// <summary>
        /// Left empty, so a selection change does not update either combo to show the current font.
        /// </summary>
        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e) { }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            // Saving is handed entirely to the instance that was passed to the constructor.
            mainWindow.SaveDocument();
        }

        private void References_Click(object sender, RoutedEventArgs e)
        {
            // Called on the MainWindow type itself, so it works without the stored instance.
            MainWindow.ShowReferenceWindow();
        }

        private void Writing_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowLiteratureWindow();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            // The button runs FormatRTB on the focused box, which removes its formatting; the
            // focus order and the case where no box is focused match the font handlers.
            if (rtbResult1.IsFocused)
                FormatRTB(rtbResult1);
            else if (rtbResult2.IsFocused)
                FormatRTB(rtbResult2);
            else if (rtbResult3.IsFocused)
                FormatRTB(rtbResult3);
            else if (rtbresult4.IsFocused)
                FormatRTB(rtbresult4);
        }

        /// <summary>
        /// Flattens the whole box into one plain paragraph, dropping all fonts, sizes and other
        /// formatting. TextRange.Text separates paragraphs with Environment.NewLine, and each
        /// separator becomes a space, so the paragraphs "Data." and "More." become "Data. More.".
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            TextRange txtRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            string text = txtRange.Text.TrimEnd().Replace(Environment.NewLine, " ");
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }
    }
}
