/*
 * Sets up a page that shows four numbered guidance texts on writing an introduction, plus eight
 * editable rich text boxes (LP1–LP4 and WP1–WP4) that share one formatting toolbar. The
 * constructor fills the four guide boxes and gives each LP box the same warning tooltip, and
 * InitializeControls fills the font pickers. Each toolbar handler acts only on the first of the
 * eight boxes, checked in order LP1 to WP4, whose IsFocused is true when the handler runs. Saving
 * and the reference window are handed off to MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;

namespace EzArticle.pages
{
    /// <summary>
    /// Interaction logic for Page_Introduction.xaml
    /// </summary>
    public partial class Page_Introduction : Page
    {
        
        /// <summary>
        /// Owning window, set once in the constructor and used only by the save button to reach
        /// SaveDocument.
        /// </summary>
        private MainWindow mainWindow;

        public Page_Introduction(MainWindow mainWindow)
        {
            // InitializeComponent has to run first because it creates the named controls that
            // InitializeControls and the lines below work on.
            InitializeComponent();

            InitializeControls();

            this.mainWindow = mainWindow;

            // AppendText adds at the end of whatever each guide box already holds. The justify
            // call follows the append so it sees the finished text.
            rtbIntroduction1.AppendText("1. Provide background information and set the context.This initial part of the Introduction prepares the readers for more detailed and specific information that is given later. The first couple of sentences are typically broad.");
            RtbUtilities.RichtextBox_Justify(rtbIntroduction1);

            rtbIntroduction2.AppendText("2. Introduce the specific topic of your research and explain why it is important.As you can see from the above examples, the authors are moving toward presenting the specific topic of their research.So now in the following part, you can bring in some statistics to show the importance of the topic or the seriousness of the problem.");
            RtbUtilities.RichtextBox_Justify(rtbIntroduction2);

            rtbIntroduction3.AppendText("3. Mention past attempts to solve the research problem or to answer the research question.As mentioned earlier, a formal review of literature is out of place in the Introduction section of a research paper; however, it is appropriate to indicate any earlier relevant research and clarify how your research differs from those attempts. The differences can be simple: you may have repeated the same set of experiments but with a different organism, or elaborated(involving perhaps more sophisticated or advanced analytical instruments) the study with a much larger anddiverse sample, or a widely different geographical setting.");
            RtbUtilities.RichtextBox_Justify(rtbIntroduction3);

            rtbIntroduction4.AppendText("4. Conclude the Introduction by mentioning the specific objectives of your research.The earlier paragraphs should lead logically to specific objectives of your study.Note that this part of the Introduction gives specific details:for instance, the earlier part of the Introduction may mention the importance of controlling malaria whereas the concluding part will specify what methods of control were used and how they were evaluated.At the same time,avoid too much detail because those belong to the Materials and Methods section of the paper.");
            RtbUtilities.RichtextBox_Justify(rtbIntroduction4);

            // The same warning is given in Malay and then in English, asking the writer to put in
            // as much related literature as possible. The \n breaks lay the tooltip out over
            // several short lines.
            rtbIntroductionLP1.ToolTip = "Peringatan: \ndibahagian ini pengkaji perlu meletakkan seberapa banyak literature yang \nberkaitan dengan kajian samaada melalui jurnal akademik, buku, prosiding atau \napa apa bahan yang berkaitann dengan kajian pengkaji. \n\nIn this section, the researcher needs to place as much literature related to the \nstudy whether through academic journals, books, proceedings or any other \nmaterial related to the researcher's study.";
            rtbIntroductionLP2.ToolTip = "Peringatan: \ndibahagian ini pengkaji perlu meletakkan seberapa banyak literature yang \nberkaitan dengan kajian samaada melalui jurnal akademik, buku, prosiding atau \napa apa bahan yang berkaitann dengan kajian pengkaji. \n\nIn this section, the researcher needs to place as much literature related to the \nstudy whether through academic journals, books, proceedings or any other \nmaterial related to the researcher's study.";
            rtbIntroductionLP3.ToolTip = "Peringatan : \ndibahagian ini pengkaji perlu meletakkan seberapa banyak literature yang \nberkaitan dengan kajian samaada melalui jurnal akademik, buku, prosiding atau \napa apa bahan yang berkaitann dengan kajian pengkaji. \n\nIn this section, the researcher needs to place as much literature related to the \nstudy whether through academic journals, books, proceedings or any other \nmaterial related to the researcher's study.";
            rtbIntroductionLP4.ToolTip = "Peringatan : \ndibahagian ini pengkaji perlu meletakkan seberapa banyak literature yang \nberkaitan dengan kajian samaada melalui jurnal akademik, buku, prosiding atau \napa apa bahan yang berkaitann dengan kajian pengkaji. \n\nIn this section, the researcher needs to place as much literature related to the \nstudy whether through academic journals, books, proceedings or any other \nmaterial related to the researcher's study.";
        }
        /// <summary>
        /// Fills the two toolbar pickers. The system fonts are ordered by their Source name so the
        /// list is alphabetical, and the sizes are a fixed list of sixteen values from 8 to 72.
        /// </summary>
        private void InitializeControls()
        {
            // Font family
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Font size
            var fontSizes = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            // WPF font sizes are in device-independent units of 1/96 inch, so picking 72 gives
            // text three quarters of an inch tall.
            cmbFontSize.ItemsSource = fontSizes;
        }

        /// <summary>
        /// Applies the chosen FontFamily to the selection of the focused box. The null check skips
        /// the case where the combo box has no item selected.
        /// </summary>
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                // The chain stops at the first box that reports focus. If none of the eight has
                // focus at that moment, the chosen font is not applied anywhere.
                if (rtbIntroductionLP1.IsFocused) 
                {
                    rtbIntroductionLP1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                } 
                else if (rtbIntroductionLP2.IsFocused)
                {
                    rtbIntroductionLP2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                } 
                else if (rtbIntroductionLP3.IsFocused)
                {
                    rtbIntroductionLP3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbIntroductionLP4.IsFocused)
                {
                    rtbIntroductionLP4.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if(rtbIntroductionWP1.IsFocused)
                {
                    rtbIntroductionWP1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if(rtbIntroductionWP2.IsFocused)
                {
                    rtbIntroductionWP2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if(rtbIntroductionWP3.IsFocused)
                {
                    rtbIntroductionWP3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if(rtbIntroductionWP4.IsFocused)
                {
                    rtbIntroductionWP4.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// The combo text is read as a number; text that is no valid size, such as an empty box
        /// while the user clears it, is skipped. The handler runs on every keystroke, so typing
        /// 14 applies 1 first and then 14.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // IsValidValue rejects sizes the FontSize property would refuse, such as 0 or a
            // negative number. An input like "0" is therefore dropped here instead of reaching
            // ApplyPropertyValue.
            if (!double.TryParse(cmbFontSize.Text, out double fontSize) || !TextElement.FontSizeProperty.IsValidValue(fontSize))
            {
                return;
            }
            // Same first-focused-box order as the font family handler, so both pickers always act
            // on the same box.
            if (rtbIntroductionLP1.IsFocused )
            {
                rtbIntroductionLP1.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if(rtbIntroductionLP2.IsFocused)
            {
                rtbIntroductionLP2.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbIntroductionLP3.IsFocused)
            {
                rtbIntroductionLP3.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if (rtbIntroductionLP4.IsFocused)
            {
                rtbIntroductionLP4.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if(rtbIntroductionWP1.IsFocused)
            {
                rtbIntroductionWP1.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if(rtbIntroductionWP2.IsFocused)
            {
                rtbIntroductionWP2.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if(rtbIntroductionWP3.IsFocused)
            {
                rtbIntroductionWP3.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
            else if(rtbIntroductionWP4.IsFocused)
            {
                rtbIntroductionWP4.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
            }
        }

        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
          
        }

        /// <summary>
        /// What gets written and where is decided by the owning window's SaveDocument, not by this
        /// page.
        /// </summary>
        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        /// <summary>
        /// ShowReferenceWindow is called on the MainWindow type itself, so this works without the
        /// stored instance.
        /// </summary>
        private void References_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        /// <summary>
        /// Passes the focused box to FormatRTB, which merges its paragraphs into one. No alignment
        /// value is set here.
        /// </summary>
        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if(rtbIntroductionLP1.IsFocused)
            {
                FormatRTB(rtbIntroductionLP1);
            } 
            else if (rtbIntroductionLP2.IsFocused)
            {
                FormatRTB(rtbIntroductionLP2);
            }
            else if (rtbIntroductionLP3.IsFocused)
            {
                FormatRTB(rtbIntroductionLP3);
            }
            else if (rtbIntroductionLP4.IsFocused)
            {
                FormatRTB(rtbIntroductionLP4);
            }
            else if (rtbIntroductionWP1.IsFocused)
            {
                FormatRTB(rtbIntroductionWP1);
            }
            else if (rtbIntroductionWP2.IsFocused)
            {
                FormatRTB(rtbIntroductionWP2);
            }
            else if(rtbIntroductionWP3.IsFocused)
            {
                FormatRTB(rtbIntroductionWP3);
            }
            else if (rtbIntroductionWP4.IsFocused)
            {
                FormatRTB(rtbIntroductionWP4);
            }
        }

        /// <summary>
        /// Rebuilds the whole document as one paragraph holding a single plain Run. Every earlier
        /// block and all character formatting, including fonts and sizes set through the toolbar,
        /// are lost. An empty document comes back as one empty paragraph.
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            // The range covers the full document from start to end, whatever the current selection
            // is.
            TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            
            // Each Environment line-break sequence (CR LF on Windows) becomes a space, and the
            // trailing one is dropped. Two lines "abc" and "def" therefore join as "abc def".
            string text = range.Text.TrimEnd().Replace(Environment.NewLine, " ");

            // Blocks are cleared and re-added on the existing Document, so the box keeps the same
            // FlowDocument object.
            rtb.Document.Blocks.Clear();

            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }
    }
}
