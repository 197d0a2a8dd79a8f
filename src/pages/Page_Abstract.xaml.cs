/*
 * A page for building an abstract from five rich text boxes: introduction, problem, research,
 * findings and further research. Any text change in one of these boxes rebuilds a sixth box, the
 * summary, from scratch by joining the plain text of all five, each in its own colour. The font
 * family and font size controls apply only to the selection of whichever box has keyboard focus.
 * The alignment button does the same lookup and flattens that box into a single paragraph. Saving
 * is passed on to the main window given to the constructor.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using Label = System.Windows.Controls.Label;
using ListBox = System.Windows.Controls.ListBox;
using System.Drawing;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for page_abstract.xaml
    /// </summary>
    public partial class Page_Abstract : Page
    {
        /// <summary>
        /// Set once in the constructor and used only by the save button.
        /// </summary>
        private MainWindow mainWindow;
        public Page_Abstract(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
            InitializeControls();
            rtbAbstract.AppendText("Abstract is a summary of the study containing \n" +
                "1. A brief introduction to the topic 2. Problem statement 3. Study design 4. Main findings" +
                " 5. Conclusion 6. Suggestion for future research. " +
                "\nAll of this is written in the simplest way to describe the whole study. All key variables must be listed in the abstract " +
                "but do not need to be elaborated.Just write down the study design used and the instrument, " +
                "who is the sample / subject without having to elaborate" +
                " further on the research procedure.");
        }
        /// <summary>
        /// The size list holds sixteen preset sizes. The size box also takes typed text, which
        /// CmbFontSize_TextChanged parses.
        /// </summary>
        private void InitializeControls()
        {
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        /// <summary>
        /// The boxes are tested in a fixed order and only the first focused one is changed. If none
        /// of the six has focus, the chosen family is not applied anywhere. Unlike the alignment
        /// button, this includes the summary box.
        /// </summary>
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbIntroduction.IsFocused)
                {
                    rtbIntroduction.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbProblem.IsFocused)
                {
                    rtbProblem.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbResearch.IsFocused)
                {
                    rtbResearch.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbFindings.IsFocused)
                {
                    rtbFindings.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbFurtherResearch.IsFocused)
                {
                    rtbFurtherResearch.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbSummary.IsFocused)
                {
                    rtbSummary.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }

            }
        }

        /// <summary>
        /// This uses the same focus lookup as the font family handler, including the summary box. A
        /// valid size with no focused box is dropped.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text that is no valid size, such as an empty box or a word, is skipped.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }

            if (rtbIntroduction.IsFocused)
            {
                // The size is applied on every keystroke, so typing "14" applies 1 and then 14.
                rtbIntroduction.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbProblem.IsFocused)
            {
                rtbProblem.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbResearch.IsFocused)
            {
                rtbResearch.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbFindings.IsFocused)
            {
                rtbFindings.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbFurtherResearch.IsFocused)
            {
                rtbFurtherResearch.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbSummary.IsFocused)
            {
                rtbSummary.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }

        }

        /// <summary>
        /// Each of the five source boxes routes its TextChanged here. A single keystroke in any of
        /// them therefore rebuilds the whole summary.
        /// </summary>
        private void RtbIntroduction_TextChanged(object sender, TextChangedEventArgs e)
        {
            CreateSample();
        }

        /// <summary>
        /// Each part is appended as plain text followed by ". ", so formatting in the source boxes
        /// is not carried over. The colours keep a fixed order: red, yellow, blue, green, then
        /// light salmon. An empty box still adds its ". ", so every part keeps its position and
        /// colour. This method does not read rtbAbstract or rtbSummary.
        /// </summary>
        private void CreateSample()
        {
            // The summary is cleared first. Otherwise every keystroke would append another full
            // copy of all five parts.
            rtbSummary.Document.Blocks.Clear();
                 
            TextRange Introduction = new TextRange(rtbIntroduction.Document.ContentStart, rtbIntroduction.Document.ContentEnd);
            RtbUtilities.AppendText(rtbSummary, Introduction.Text + ". ", System.Windows.Media.Brushes.Red, "Normal");
            TextRange Problem = new TextRange(rtbProblem.Document.ContentStart, rtbProblem.Document.ContentEnd);
            RtbUtilities.AppendText(rtbSummary, Problem.Text + ". ", System.Windows.Media.Brushes.Yellow, "Normal");
            TextRange Research = new TextRange(rtbResearch.Document.ContentStart, rtbResearch.Document.ContentEnd);
            RtbUtilities.AppendText(rtbSummary, Research.Text + ". ", System.Windows.Media.Brushes.Blue, "Normal");
            TextRange Findings = new TextRange(rtbFindings.Document.ContentStart, rtbFindings.Document.ContentEnd);
            RtbUtilities.AppendText(rtbSummary, Findings.Text + ". ", System.Windows.Media.Brushes.Green, "Normal");
            TextRange FurtherResearch = new TextRange(rtbFurtherResearch.Document.ContentStart, rtbFurtherResearch.Document.ContentEnd);
            RtbUtilities.AppendText(rtbSummary, FurtherResearch.Text + ". ", System.Windows.Media.Brushes.LightSalmon, "Normal");
        }

        private void RtbProblem_TextChanged(object sender, TextChangedEventArgs e)
        {
            CreateSample();
        }

        private void RtbResearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            CreateSample();
        }

        private void RtbFindings_TextChanged(object sender, TextChangedEventArgs e)
        {
            CreateSample();
        }

        private void RtbFurtherResearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            CreateSample();
        }

        /// <summary>
        /// The page itself keeps no saved state.
        /// </summary>
        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        /// <summary>
        /// Only the five source boxes are checked here. The summary is never flattened by this
        /// button, and with no source box focused the click does nothing.
        /// </summary>
        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if(rtbIntroduction.IsFocused)
            {
                FormatRTB(rtbIntroduction);
            }
            else if (rtbProblem.IsFocused)            {
                FormatRTB(rtbProblem);
            }
            else if (rtbResearch.IsFocused)
            {
                FormatRTB(rtbResearch);
            }
            else if (rtbFindings.IsFocused)
            {
                FormatRTB(rtbFindings);
            }
            else if (rtbFurtherResearch.IsFocused)
            {
                FormatRTB(rtbFurtherResearch);
            }
        }

        /// <summary>
        /// The method is public and takes any RichTextBox, not only the boxes on this page.
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            // Joins all paragraphs into one run, a space between them, which also drops all bold,
            // italic, size and font formatting in that box.
            TextRange textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // For example, two paragraphs "Aim" and "Method" give "Aim\r\nMethod\r\n". TrimEnd
            // removes the final line break, giving "Aim\r\nMethod", and Replace turns it into "Aim
            // Method" with no trailing space.
            String str = textRange.Text.TrimEnd().Replace(Environment.NewLine, " ");
            // Replacing the content changes the box's text. For one of the five source boxes, this
            // raises its TextChanged, which in turn rebuilds the summary.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(str)));
        }
    }
}
