using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WinForm = System.Windows.Forms;

namespace EzArticle.pages
{
    public partial class Page_Preview : Page
    {
        

        public Page_Preview(string outputfile)
        {
            InitializeComponent();
            try
            {
                // The shared editor is written to the file first, so the preview shows what was
                // just saved and not an older copy on disk; when the save fails, nothing is shown.
                if (!Save(outputfile))
                {
                    return;
                }
                FlowDocument flowDocument = new FlowDocument();

                TextRange range = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);

                using(FileStream fs = File.Open(outputfile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The file is read in the format Save wrote it in: RTF for an .rtf file, else
                    // plain text.
                    range.Load(fs, Path.GetExtension(outputfile).ToUpper() == ".RTF" ? DataFormats.Rtf : DataFormats.Text);
                }


                flowDocumentReader.Document = flowDocument;
            }catch(Exception ex)
            {
                // A failure to save or load is reported in a dialog and the reader is left empty,
                // so the page still opens.
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }


        private bool Save(string currentFile)
        {
            try
            {
                // The extension check ignores case, so ".rtf" and ".Rtf" both take the rich-text
                // path.
                if (Path.GetExtension(currentFile).ToUpper() == ".RTF")
                {
                    MainWindow.gRichtextbox.SaveFile(currentFile);
                }
                else
                {
                    StreamWriter sw = new StreamWriter(currentFile);
                    sw.Write(MainWindow.gRichtextbox.Text);
                    sw.Close();
                    // The caret is moved to the start with nothing selected, but only after a
                    // plain-text save.
                    MainWindow.gRichtextbox.SelectionStart = 0;
                    MainWindow.gRichtextbox.SelectionLength = 0;
                }
                // This clears the modified flag only when the write above succeeded, because an
                // exception skips straight to the catch.
                MainWindow.gRichtextbox.Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
                return false;
            }
        }
    }
}
