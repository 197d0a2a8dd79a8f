// Stand-in for the ExtendedRichTextBox control library, which no package registry serves.
// EzArticle calls only members of the Windows Forms RichTextBox on it, so it adds none.

namespace ExtendedRichTextBox
{
    /// <summary>
    /// The off-screen Windows Forms rich text box that MainWindow assembles the export in.
    /// </summary>
    public class RichTextBoxPrintCtrl : System.Windows.Forms.RichTextBox
    {
    }
}
