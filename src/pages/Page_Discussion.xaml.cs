/*
 * Builds the discussion page. Three guide boxes are filled with fixed advice text, and four
 * editing boxes, rtbDiscussion1 to rtbDiscussion4, hold the user's writing. The font family, font
 * size and text-alignment controls act only on the editing box that has focus. The boxes are
 * tested in order 1 to 4, so the first focused box wins, and nothing happens when none has focus.
 * Saving uses the MainWindow instance passed to the constructor, while the literature and
 * reference buttons use static calls on MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_Discussion.xaml
    /// </summary>
    public partial class Page_Discussion : Page
    {
        private MainWindow mainWindow;

        public Page_Discussion(MainWindow mainWindow)
        {
            // InitializeComponent creates the named controls, so it must run before
            // InitializeControls fills the combo boxes.
            InitializeComponent();
            InitializeControls();

            this.mainWindow = mainWindow;

            // Each guide text is appended first and only then passed to
            // RtbUtilities.RichtextBox_Justify, so that call sees the whole text.
            rtbGuideDiscussion1.AppendText(@"The purpose of the discussion is to interpret and describe the significance of your findings in light of what was already known about the research problem being investigated, and to explain any new understanding or fresh insights about the problem after you've taken the findings into consideration. The discussion will always connect to the introduction by way of the research questions or hypotheses you posed and the literature you reviewed, but it does not simply repeat or rearrange the introduction; the discussion should always explain how your study has moved the reader's understanding of the research problem forward from where you left them at the end of the introduction.");
            RtbUtilities.RichtextBox_Justify(rtbGuideDiscussion1);

            rtbGuideDiscussion2.AppendText(@"This section is often considered the most important part of a research paper because it most effectively demonstrates your ability as a researcher to think critically about an issue, to develop creative solutions to problems based on the findings,and to formulate a deeper, more profound understanding of the research problem you are studying.");
            RtbUtilities.RichtextBox_Justify(rtbGuideDiscussion2);

            rtbGuideDiscussion3.AppendText(@"The discussion section is where you explore the underlying meaning of your research, its possible implications in other areas of study, and the possible improvements that can be made in order to further develop the concerns of your research.This is the section where you need to present the importance of your study and how it may be able to contribute to and / or fill existing gaps in the field.If appropriate, the discussion section is also where you state how the findings from your study revealed new gaps in the literature that had not been previously exposed or adequately described.This part of the paper is not strictly governed by objective reporting of information but, rather, it is where you can engage in creative thinking about issues through evidence - based interpretation of findings.This is where you infuse your results with meaning.");
            RtbUtilities.RichtextBox_Justify(rtbGuideDiscussion3);
        }

        private void InitializeControls()
        {
            // System fonts are listed sorted by their Source name, and the selected FontFamily
            // object is applied as it is.
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // These are the preset sizes in the drop-down; the size handler reads the box's text,
            // so typed sizes outside this list work too.
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, and then no box changes.
            if (cmbFontFamily.SelectedItem != null)
            {
                // Only the focused box's current selection changes, and the return stops the
                // remaining boxes from being checked.
                if (rtbDiscussion1.IsFocused)
                {
                    rtbDiscussion1.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
                    return;
                }
                if (rtbDiscussion2.IsFocused)
                {
                    rtbDiscussion2.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
                    return;
                }
                if (rtbDiscussion3.IsFocused)
                {
                    rtbDiscussion3.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
                    return;
                }
                if (rtbDiscussion4.IsFocused)
                {
                    rtbDiscussion4.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// The typed text is read as a number; text that is no valid size, such as an empty box or
        /// a word, is skipped.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // IsValidValue rejects sizes the FontSize property would refuse, such as zero or
            // negative numbers, before any box is touched.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            if (rtbDiscussion1.IsFocused)
            {
                rtbDiscussion1.Selection.ApplyPropertyValue(Inline.FontSizeProperty, fontSize);
                return;
            }
            if (rtbDiscussion2.IsFocused)
            {
                rtbDiscussion2.Selection.ApplyPropertyValue(Inline.FontSizeProperty, fontSize);
                return;
            }
            if (rtbDiscussion3.IsFocused)
            {
                rtbDiscussion3.Selection.ApplyPropertyValue(Inline.FontSizeProperty, fontSize);
                return;
            }
            if (rtbDiscussion4.IsFocused)
            {
                rtbDiscussion4.Selection.ApplyPropertyValue(Inline.FontSizeProperty, fontSize);
            }
        }

        /// <summary>
        /// The body is empty, so selection changes in the editors update nothing on the toolbar.
        /// </summary>
        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        private void Literature_Click(object sender, RoutedEventArgs e)
        {
            // This is a static call on MainWindow, so unlike saving it needs no instance.
            MainWindow.ShowLiterature1Window();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            // Saving goes through the MainWindow instance passed to the constructor.
            mainWindow.SaveDocument();
        }

        private void References_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            // Calls FormatRTB on the first focused box, which flattens its text rather than
            // setting an alignment property.
            if (rtbDiscussion1.IsFocused)
            {
                FormatRTB(rtbDiscussion1);
                return;
            }
            if (rtbDiscussion2.IsFocused)
            {
                FormatRTB(rtbDiscussion2);
                return;
            }
            if (rtbDiscussion3.IsFocused)
            {
                FormatRTB(rtbDiscussion3);
                return;
            }
            if (rtbDiscussion4.IsFocused)
            {
                FormatRTB(rtbDiscussion4);
            }
        }

        /// <summary>
        /// Joins all paragraphs into one plain-text paragraph, which drops all formatting. The text
        /// the range returns ends paragraphs with Environment.NewLine, and each one becomes a
        /// space, for example "One.\r\nTwo." becomes "One. Two."
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            // The range spans the whole document, so every paragraph in the box is read, not just
            // the selection.
            TextRange textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // TrimEnd runs first and strips the line break after the last paragraph, so the result
            // has no trailing space.
            string text = textRange.Text.TrimEnd().Replace(Environment.NewLine, " ");
            // Clearing the blocks and adding one new paragraph replaces all earlier blocks,
            // including lists or tables, with a single unformatted run.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }
    }
}
