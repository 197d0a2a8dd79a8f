using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace EzArticle
{
    /// <summary>
    /// Formatting helpers the pages share for their rich text boxes.
    /// </summary>
    public static class RtbUtilities
    {
        /// <summary>
        /// Justifies every block of the box's document.
        /// </summary>
        public static void RichtextBox_Justify(RichTextBox rtb)
        {
            foreach (Block block in rtb.Document.Blocks)
            {
                block.TextAlignment = TextAlignment.Justify;
            }
        }

        /// <summary>
        /// Appends the text at the end of the document in the given brush and font weight, such as
        /// "Normal" or "Bold". On a document without blocks a paragraph is created for it.
        /// </summary>
        public static void AppendText(RichTextBox rtb, string text, Brush brush, string weight)
        {
            TextRange range = new TextRange(rtb.Document.ContentEnd, rtb.Document.ContentEnd);
            range.Text = text;
            range.ApplyPropertyValue(TextElement.ForegroundProperty, brush);
            range.ApplyPropertyValue(TextElement.FontWeightProperty, new FontWeightConverter().ConvertFromString(weight));
        }
    }
}
