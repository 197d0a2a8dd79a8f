/*
 * Builds a methodology-writing page. The constructor writes a bold heading and a long
 * normal-weight body into each of two guidance boxes through RtbUtilities, then justifies each
 * box. Ten editing boxes, five LP and five WP, receive the font family and size picked in the
 * toolbar combos, as well as the formatting reset run by the alignment button. Every one of these
 * handlers checks focus in the same order, LP1 to LP5 then WP1 to WP5, acts only on the first
 * match and does nothing when no box is focused. Save goes through the MainWindow instance kept by
 * the constructor, and the references button calls a static MainWindow member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for page_methodology.xaml
    /// </summary>
    public partial class Page_Methodology : Page
    {

        /// <summary>
        /// Owning window, assigned in the constructor and used only by the save button.
        /// </summary>
        MainWindow mainWindow;

        public Page_Methodology(MainWindow mainWindow)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the two combos that this method
            // fills.
            InitializeControls();

            this.mainWindow = mainWindow;


            // The heading is appended first, so the body from the next call appears after it. The
            // weight is passed by name, "Bold" here and "Normal" for the body, so each call styles
            // only the text it adds.
            RtbUtilities.AppendText(rtbMethodology1, "How to write an effective methodology section?", Brushes.Black, "Bold");
            // The leading \n starts the body on a new line below the heading. Adjacent string
            // pieces are joined with no separator added, so a space follows a piece only where
            // that piece itself ends with one.
            RtbUtilities.AppendText(rtbMethodology1, "\nIntroduce your methods." +
                "Introduce the methodological approach used in investigating your research problem." +
                    "In one of the previous sections, your methodological approach can either be quantitative, qualitative, or mixed methods." +
                "Establish methodological connection." +
                    "Explain the relevance of your methodological approach to the overall research design." +
                    "Keep in mind that the connection between your methods and your research problem should be clear." +
                    "This means that your methodology must be appropriate to achieve your research paper’s objective—to address the research problem you presented." +
                "Introduce your instruments." +
                    "Indicate the instruments you are going to use in collecting your data and explain how you are going to use them." +
                    "These tools and instruments can be your surveys, questionnaires for interviews, observation, etc." +
                    "If your methods include archival research or analyzing existing data, provide background information for documents, including who the original researcher is, as well as how the data were originally created and gathered." +
                "Discuss your analysis." +
                    "Explain how you are going to analyze the results of your data gathering process." +
                    "Depending on the methods you use, you can use statistical analysis or explore theoretical perspectives to support your explanation of observed behaviors." +
                "Provide background information." +
                    "When using methods that your readers may be unfamiliar with, make sure to provide background information about these methods." +
                "Discuss sampling process." +
                    "Explain the reason behind your sampling procedure." +
                    "For example, if you are using statistics in your research, indicate why you chose this method as well as your sampling procedure. " +
                    "If you are going to do interviews, describe how are you going to choose the participants and how the interviews will be conducted." +
                "Address research limitations." +
                    "Make sure to address possible limitations you may encounter in your research, such as practical limitations that may affect your data gathering process. " +
                    "If there are potential issues you anticipate to encounter in the process, indicate your reason why you still decide to use the methodology despite the risk.", Brushes.Black, "Normal");

            // Runs once both the heading and the body have been appended to the first box.
            RtbUtilities.RichtextBox_Justify(rtbMethodology1);

            // The second guidance box is built the same way: a bold heading, then a normal body,
            // then justification.
            RtbUtilities.AppendText(rtbMethodology2, "Choosing a Research Methodology", Brushes.Black, "Bold");
            // The body repeats the heading text right after the line break, so the title appears
            // twice in this box, once bold and once in normal weight.
            RtbUtilities.AppendText(rtbMethodology2, "\nChoosing a Research Methodology" +
                "It’s now clear that the methodology section is where a researcher indicates and elaborates on the plans that must be put into motion in order to achieve the objective of the research." +
                    "Being acquainted with research methodologies, however, does not make choosing the appropriate methodology easier." +
                    "Walker(2006) states that selecting which research methodology is a difficult step in the research process." +
                    "It can be confusing and overwhelming, especially for novice researchers." +
                    "According to Holden and Lynch(2004), research should not only be “methodologically led” but the choice of which methodology to use should be consequential not only to the social science phenomenon to be investigated but also to the philosophical stance of the researcher." +
                    "Similarly, Goulding(2002) claims that the choice of methodology should be based on the researcher’s interests, beliefs, and convictions." +
                    "Meanwhile, other significant factors such as epistemological concerns must also be taken into consideration when choosing a research methodology(Buchanan & Bryman, 2007)" +
                    ".On top of philosophical underpinnings and personal convictions, there are also practical considerations that can affect a researcher’s decision on what methodology to use, including the amount of existing data or knowledge," +
                        "available time, and other resources(Ahmed et al., 2016, p. 32).", Brushes.Black, "Normal");

            // Justifies the second box after all of its text has been added.
            RtbUtilities.RichtextBox_Justify(rtbMethodology2);


        }

        private void InitializeControls()
        {
            // Same alphabetical list of installed families as on the other pages; each item is a
            // FontFamily object.
            cmbFontFamily.ItemsSource = System.Windows.Media.Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Preset sizes; any other number typed into the combo is handled by the size handler.
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }


        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // No family is applied while nothing is selected in the combo.
            if (cmbFontFamily.SelectedItem != null)
            {
                // With ten boxes, a box later in the chain is reached only when every box before
                // it reports no focus. A new box needs its own branch here, in the size handler
                // and in the alignment handler.
                if (rtbMethodologyLP1.IsFocused)
                    rtbMethodologyLP1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyLP2.IsFocused)
                    rtbMethodologyLP2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyLP3.IsFocused)
                    rtbMethodologyLP3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyLP4.IsFocused)
                    rtbMethodologyLP4.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyLP5.IsFocused)
                    rtbMethodologyLP5.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyWP1.IsFocused)
                    rtbMethodologyWP1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyWP2.IsFocused)
                    rtbMethodologyWP2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyWP3.IsFocused)
                    rtbMethodologyWP3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyWP4.IsFocused)
                    rtbMethodologyWP4.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                else if (rtbMethodologyWP5.IsFocused)
                    rtbMethodologyWP5.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);

            }
        }


        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The combo text is read as a number, and text that is no valid size is skipped. The
            // target box is chosen by the same LP-then-WP focus order used for the font family.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            // Example: typing "12" while WP3 has focus skips LP1 to WP2 and sets 12 on the
            // selection of WP3. With no selection, the size applies at the caret to the text typed
            // next.
            if (rtbMethodologyLP1.IsFocused)
                rtbMethodologyLP1.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyLP2.IsFocused)
                rtbMethodologyLP2.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyLP3.IsFocused)
                rtbMethodologyLP3.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyLP4.IsFocused)
                rtbMethodologyLP4.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyLP5.IsFocused)
                rtbMethodologyLP5.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyWP1.IsFocused)
                rtbMethodologyWP1.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyWP2.IsFocused)
                rtbMethodologyWP2.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyWP3.IsFocused)
                rtbMethodologyWP3.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyWP4.IsFocused)
                rtbMethodologyWP4.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            else if (rtbMethodologyWP5.IsFocused)
                rtbMethodologyWP5.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
        }

        /// <summary>
        /// Left empty, so moving the selection does not update the combos to show the font at the
        /// caret.
        /// </summary>
        private void rtbEditor_SelectionChanged(object sender, RoutedEventArgs e) { }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            // Saving is handed to the instance that was passed to the constructor.
            mainWindow.SaveDocument();
        }

        private void References_Click(object sender, RoutedEventArgs e)
        {
            // Called on the MainWindow type, so it does not depend on the stored instance.
            MainWindow.ShowReferenceWindow();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            // Removes the formatting of the first focused box in the LP-then-WP order, and does
            // nothing when no box is focused.
            if (rtbMethodologyLP1.IsFocused)
                FormatRTB(rtbMethodologyLP1);
            else if (rtbMethodologyLP2.IsFocused)
                FormatRTB(rtbMethodologyLP2);
            else if (rtbMethodologyLP3.IsFocused)
                FormatRTB(rtbMethodologyLP3);
            else if (rtbMethodologyLP4.IsFocused)
                FormatRTB(rtbMethodologyLP4);
            else if (rtbMethodologyLP5.IsFocused)
                FormatRTB(rtbMethodologyLP5);
            else if (rtbMethodologyWP1.IsFocused)
                FormatRTB(rtbMethodologyWP1);
            else if (rtbMethodologyWP2.IsFocused)
                FormatRTB(rtbMethodologyWP2);
            else if (rtbMethodologyWP3.IsFocused)
                FormatRTB(rtbMethodologyWP3);
            else if (rtbMethodologyWP4.IsFocused)
                FormatRTB(rtbMethodologyWP4);
            else if (rtbMethodologyWP5.IsFocused)
                FormatRTB(rtbMethodologyWP5);
        }

        /// <summary>
        /// Replaces the entire document of the box with one plain Run, which removes all formatting
        /// and any justification. TextRange.Text separates paragraphs with Environment.NewLine, and
        /// each separator becomes a space. For example, the paragraphs "Step one." and "Step two."
        /// become "Step one. Step two.".
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            // The range spans the whole document, so every paragraph is read, not just the current
            // selection.
            TextRange txtRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // TrimEnd runs before the replacement, so the trailing line break of the last
            // paragraph is dropped rather than turned into a final space.
            string text = txtRange.Text.TrimEnd().Replace(Environment.NewLine, " ");
            // Clearing the blocks removes every paragraph, together with its alignment and font
            // settings, before the single plain paragraph is added back.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }
    }
}
