/*
 * Main window of a research-article editor that holds one instance of each section page and four
 * shared helper windows, and links them through three data paths. SaveMasterFile and
 * LoadMasterFile mirror each other: each listed rich text box is stored as a XAML package named
 * after its control in a Master folder under the application directory, the author list goes to a
 * text file, and the two literature lists go to XML files. SaveDocument instead assembles chosen
 * boxes into the static WinForms rich text control, copying through the clipboard and adding bold
 * headings and blank lines. The preview and the Word export both read the temporary RTF path, and
 * the export drives Word through interop to save it as .docx. Side menu labels swap the page shown
 * in the frame, and closing the window after confirmation saves everything and ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace EzArticle
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One instance per section page, each given this window in its constructor. The
        /// constructor fills all nine, and a label handler only builds a new one when its field is
        /// null. Saving, loading, clearing and document assembly skip any section whose field is
        /// null.
        /// </summary>
        pages.Page_Title oPage_Title;
        pages.Page_Abstract oPage_Abstract;
        pages.Page_Introduction oPage_Introduction;
        pages.Page_Literature oPage_Literature;
        pages.Page_Methodology oPage_Methodology;
        pages.Page_Findings oPage_Findings;
        pages.Page_Discussion oPage_Discussion;
        pages.Page_References oPage_References;
        pages.Page_Literature_Matrix oPage_Literature_Matrix;
        /// <summary>
        /// Background brush picked in the colour dialog. It stays null until a colour is chosen,
        /// and it is reapplied to every page whenever a label handler builds a new page, so before
        /// any pick that sets the page backgrounds to null.
        /// </summary>
        System.Windows.Media.SolidColorBrush solidbrushbackground;
        /// <summary>
        /// Whether the left navigation column is collapsed; only the splitter handler flips it.
        /// </summary>
        bool isLeftHide=false;
        Utilities.StatusBarInitilization statusBarInitilization;
        /// <summary>
        /// Shared WinForms rich text control that SaveDocument rebuilds from the section boxes. It
        /// is static so the static AppendNewLines helper can write to it, and each new MainWindow
        /// replaces it.
        /// </summary>
        public static ExtendedRichTextBox.RichTextBoxPrintCtrl gRichtextbox;
        /// <summary>
        /// Fixed file in the application folder. The preview page is given this path, and the Word
        /// export opens it as its source document.
        /// </summary>
        string tempOutputfile = AppDomain.CurrentDomain.BaseDirectory + "\\temp.rtf"; /// msword temp rtf
        /// <summary>
        /// Auto-save timer. It is created stopped, gets a 60-second interval in the constructor,
        /// and only the auto-save check box handlers start or stop it.
        /// </summary>
        System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        public MainWindow()
        {
            // Builds every page and helper window up front, so the save, load and clear paths and
            // the static Show methods find them non-null.
            InitializeComponent();
            gRichtextbox = new ExtendedRichTextBox.RichTextBoxPrintCtrl();
            statusBarInitilization = new Utilities.StatusBarInitilization(this);
            oPage_Title = new pages.Page_Title(this);
            oPage_Abstract = new pages.Page_Abstract(this);
            oPage_Introduction = new pages.Page_Introduction(this);
            oPage_Literature = new pages.Page_Literature(this);
            oPage_Methodology = new pages.Page_Methodology(this);
            oPage_Findings = new pages.Page_Findings(this);
            oPage_Discussion = new pages.Page_Discussion(this);
            oPage_References = new pages.Page_References(this);
            oPage_Literature_Matrix = new pages.Page_Literature_Matrix(this);
            // The helper windows go into static fields that every MainWindow overwrites.
            // SaveMasterFile, LoadMasterFile, SaveDocument and the clear handler read the rich
            // text boxes inside these windows directly.
            window_References = new Window_References(this);
            window_Literature = new Window_Literature(this);
            window_Literature_1 = new Window_Literature_1(this);
            window_Writing = new Window_Writing(this);
            // Closing is wired in code, so the confirm-and-save step runs for every close,
            // including the one from the logout label.
            this.Closing += Window_Closing;
            // The timer is only configured here. It starts when the auto-save box is checked, and
            // each tick rewrites the whole Master folder.
            dispatcherTimer.Tick += new EventHandler(DispatcherAutoSaver_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 60);
        }

        /// <summary>
        /// Handles Closing, so the close can still be cancelled. On Yes it
        /// writes credentials, saves the project and exits the process. On No it sets e.Cancel so
        /// the window stays open.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool? result;
            MessageBoxCustom messageBoxCustom = new MessageBoxCustom("Are you sure, You want to close application ? ", MessageType.Confirmation, MessageButtons.YesNo);
            // ShowDialog blocks until the user answers, and Yes comes back as true.
            result = messageBoxCustom.ShowDialog();
            if (result.Value)
            {
                // Order matters here. The stored values and the project are written first, because
                // Environment.Exit then ends the whole process at once, including the helper
                // windows held in the static fields.
                WriteCredentials();
                SaveMasterFile();
                Environment.Exit(0);
            }
            else if(!result.Value)
            {
                // Cancelling keeps the window open with nothing written to disk.
                e.Cancel = true;
            }
        }
     
        private void SaveMasterFile()
        {
            // Writes the full project to BaseDirectory\Master and creates the folder if it is
            // missing. Each rich text box goes to "<control Name>.xaml" through Save_File, so
            // files are keyed by control name and LoadMasterFile must read the same set. Authors
            // go one per line to Authors.txt, and the two literature lists go to XML. Existing
            // files are overwritten. An exception stops the remaining writes and is shown in a
            // message box, so a failed save can leave the folder partly updated.
            try
            {
                // This is the same folder that LoadMasterFile reads and that the clear-project
                // handler deletes.
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Master";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }


                if (oPage_Title != null)
                {
                    Save_File(oPage_Title.rtbTitle, path);
                    // StreamWriter replaces the file, so removed authors disappear from it. Each
                    // list item is written through ToString, one per line, which is the form
                    // LoadMasterFile reads back.
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(path + "//Authors.txt"))
                    {
                        foreach (object item in oPage_Title.ListAuthors.Items)
                        {
                            file.WriteLine(item.ToString());
                        }
                    }
                }
                if (oPage_Abstract != null)
                {
                    Save_File(oPage_Abstract.rtbSummary, path);
                    Save_File(oPage_Abstract.rtbIntroduction, path);
                    Save_File(oPage_Abstract.rtbProblem, path);
                    Save_File(oPage_Abstract.rtbResearch, path);
                    Save_File(oPage_Abstract.rtbFindings, path);
                    Save_File(oPage_Abstract.rtbFurtherResearch, path);
                }
                if (oPage_Introduction != null)
                {
                    Save_File(oPage_Introduction.rtbIntroductionLP1, path);
                    Save_File(oPage_Introduction.rtbIntroductionWP1, path);
                    Save_File(oPage_Introduction.rtbIntroductionLP2, path);
                    Save_File(oPage_Introduction.rtbIntroductionWP2, path);
                    Save_File(oPage_Introduction.rtbIntroductionLP3, path);
                    Save_File(oPage_Introduction.rtbIntroductionWP3, path);
                    Save_File(oPage_Introduction.rtbIntroductionLP4, path);
                    Save_File(oPage_Introduction.rtbIntroductionWP4, path);
                }
                if (oPage_Literature != null)
                {
                    // The literature section's text lives in the writing and references helper
                    // windows, not on the page, so those boxes are saved under the literature
                    // page's check.
                    Save_File(window_Writing.rtbWriting, path);
                    Save_File(window_References.rtbReferences, path);
                }
                if (oPage_Methodology != null)
                {
                    Save_File(oPage_Methodology.rtbMethodologyLP1, path);
                    Save_File(oPage_Methodology.rtbMethodologyWP1, path);
                    Save_File(oPage_Methodology.rtbMethodologyLP2, path);
                    Save_File(oPage_Methodology.rtbMethodologyWP2, path);
                    Save_File(oPage_Methodology.rtbMethodologyLP3, path);
                    Save_File(oPage_Methodology.rtbMethodologyWP3, path);
                    Save_File(oPage_Methodology.rtbMethodologyLP4, path);
                    Save_File(oPage_Methodology.rtbMethodologyWP4, path);
                    Save_File(oPage_Methodology.rtbMethodologyLP5, path);
                    Save_File(oPage_Methodology.rtbMethodologyWP5, path);
                }
                if (oPage_Findings != null)
                {
                    Save_File(oPage_Findings.rtbResult1, path);
                    Save_File(oPage_Findings.rtbResult2, path);
                    Save_File(oPage_Findings.rtbResult3, path);
                    Save_File(oPage_Findings.rtbresult4, path);
                    // The findings branch also saves the first literature helper window's box, and
                    // the discussion branch saves the second one's. LoadMasterFile and the clear
                    // handler pair them the same way.
                    Save_File(window_Literature.rtbLiterature, path);
                }
                if (oPage_Discussion != null)
                {
                    Save_File(oPage_Discussion.rtbDiscussion1, path);
                    Save_File(oPage_Discussion.rtbDiscussion2, path);
                    Save_File(oPage_Discussion.rtbDiscussion3, path);
                    Save_File(oPage_Discussion.rtbDiscussion4, path);
                    Save_File(window_Literature_1.rtbLiteratureDiscussion, path);
                }
                if (window_References != null)
                {
                    Save_File(window_References.rtbReferences, path);
                }
                if (oPage_Literature != null)
                {
                    // FileMode.Create truncates any older XML, and FileShare.None keeps other
                    // openers out while it is written.
                    using (FileStream stream = new FileStream(path + "//LiteratureReview.xml", FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // The serializer type has to match the one LoadLiteratureReview
                        // deserializes, or the saved file cannot be read back.
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<pages.Page_Literature.LiteratureReview>));
                        serializer.Serialize(stream, oPage_Literature.lstLiteratureReviewData);
                    }
                }
                if (oPage_Literature_Matrix != null)
                {
                    // Matrix rows use their own file and list type, which LoadLiteratureMatrix
                    // reads back.
                    using (FileStream stream = new FileStream(path + "//LiteratureMatrix.xml", FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<pages.Page_Literature_Matrix.LiteratureMatrix>));
                        serializer.Serialize(stream, oPage_Literature_Matrix.lstLiteratureMatrixData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, possibly after earlier section files were already
                // rewritten.
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        //Load existing master project
        private void LoadMasterFile()
        {
            try
            {
                // Reads back everything SaveMasterFile writes and replaces the content of each box
                // and list. A missing folder stops early. After that, any missing file or
                // unreadable content throws into the catch, which shows the same corrupted
                // message, and boxes loaded before the failure keep their new content.
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Master";
                if (!Directory.Exists(path))
                {
                    // A missing folder means nothing was saved yet or the project was cleared, and
                    // nothing in memory is changed.
                    new MessageBoxCustom("Sorry!! Master file doesn't exist or either its corrupted:\n", MessageType.Error, MessageButtons.Ok).ShowDialog();
                    return;
                }
                if (oPage_Title != null)
                {
                    Load_File(oPage_Title.rtbTitle, path);
                    // The list is emptied before the file is read, so a missing Authors.txt leaves
                    // it empty rather than unchanged.
                    oPage_Title.ListAuthors.Items.Clear();
                    oPage_Title.ListAuthors.Items.Refresh();
                    // ReadAllLines gives one entry per line, so a name saved with a line break in
                    // it comes back as two entries.
                    string[] lines = System.IO.File.ReadAllLines(path + "//Authors.txt");
                    foreach (string line in lines)
                    {
                        oPage_Title.ListAuthors.Items.Add(line);
                    }
                }
                if (oPage_Abstract != null)
                {
                    Load_File(oPage_Abstract.rtbSummary, path);
                    Load_File(oPage_Abstract.rtbIntroduction, path);
                    Load_File(oPage_Abstract.rtbProblem, path);
                    Load_File(oPage_Abstract.rtbResearch, path);
                    Load_File(oPage_Abstract.rtbFindings, path);
                    Load_File(oPage_Abstract.rtbFurtherResearch, path);
                }
                if (oPage_Introduction != null)
                {
                    Load_File(oPage_Introduction.rtbIntroductionLP1, path);
                    Load_File(oPage_Introduction.rtbIntroductionWP1, path);
                    Load_File(oPage_Introduction.rtbIntroductionLP2, path);
                    Load_File(oPage_Introduction.rtbIntroductionWP2, path);
                    Load_File(oPage_Introduction.rtbIntroductionLP3, path);
                    Load_File(oPage_Introduction.rtbIntroductionWP3, path);
                    Load_File(oPage_Introduction.rtbIntroductionLP4, path);
                    Load_File(oPage_Introduction.rtbIntroductionWP4, path);
                }
                if (oPage_Literature != null)
                {
                    // Literature section text is restored into the helper windows, which is where
                    // SaveMasterFile took it from.
                    Load_File(window_Writing.rtbWriting, path);
                    Load_File(window_References.rtbReferences, path);
                }
                if (oPage_Methodology != null)
                {
                    Load_File(oPage_Methodology.rtbMethodologyLP1, path);
                    Load_File(oPage_Methodology.rtbMethodologyWP1, path);
                    Load_File(oPage_Methodology.rtbMethodologyLP2, path);
                    Load_File(oPage_Methodology.rtbMethodologyWP2, path);
                    Load_File(oPage_Methodology.rtbMethodologyLP3, path);
                    Load_File(oPage_Methodology.rtbMethodologyWP3, path);
                    Load_File(oPage_Methodology.rtbMethodologyLP4, path);
                    Load_File(oPage_Methodology.rtbMethodologyWP4, path);
                    Load_File(oPage_Methodology.rtbMethodologyLP5, path);
                    Load_File(oPage_Methodology.rtbMethodologyWP5, path);
                }
                if (oPage_Findings != null)
                {
                    Load_File(oPage_Findings.rtbResult1, path);
                    Load_File(oPage_Findings.rtbResult2, path);
                    Load_File(oPage_Findings.rtbResult3, path);
                    Load_File(oPage_Findings.rtbresult4, path);
                    Load_File(window_Literature.rtbLiterature, path);
                }
                if (oPage_Discussion != null)
                {
                    Load_File(oPage_Discussion.rtbDiscussion1, path);
                    Load_File(oPage_Discussion.rtbDiscussion2, path);
                    Load_File(oPage_Discussion.rtbDiscussion3, path);
                    Load_File(oPage_Discussion.rtbDiscussion4, path);
                    Load_File(window_Literature_1.rtbLiteratureDiscussion, path);
                }
                if (window_References != null)
                {
                    Load_File(window_References.rtbReferences, path);
                }
                if (oPage_Literature != null)
                {
                    // These lists are refilled in place rather than replaced; the two helpers
                    // below do the work.
                    LoadLiteratureReview(path);
                }
                if (oPage_Literature_Matrix != null)
                {
                    LoadLiteratureMatrix(path);
                }
                // This is reached only if every file loaded without throwing.
                new MessageBoxCustom("Master file loaded successfully:\n", MessageType.Success, MessageButtons.Ok).ShowDialog();
            }
            catch (Exception)
            {
                new MessageBoxCustom("Sorry!! Master file doesn't exist or either its corrupted:\n", MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        private void LoadLiteratureMatrix(string path)
        {
            // Clears the matrix list first, then refills that same list object from
            // LiteratureMatrix.xml rather than swapping in the deserialized list, and
            // Items.Refresh redraws the grid. If the file is missing, FileMode.Open throws after
            // the clear, so the list is left empty and the exception goes to the caller.
            oPage_Literature_Matrix.lstLiteratureMatrixData.Clear();
            System.Xml.Serialization.XmlSerializer reader =
    new System.Xml.Serialization.XmlSerializer(typeof(List<pages.Page_Literature_Matrix.LiteratureMatrix>));
            using (FileStream stream = new FileStream(path + "//LiteratureMatrix.xml", FileMode.Open))
            {
                // Deserialize has to be given the same list type that SaveMasterFile serialized.
                List<pages.Page_Literature_Matrix.LiteratureMatrix> tempList = (List<pages.Page_Literature_Matrix.LiteratureMatrix>)reader.Deserialize(stream);
                foreach (var item in tempList)
                {
                    oPage_Literature_Matrix.lstLiteratureMatrixData.Add(item);
                }
                oPage_Literature_Matrix.datagridLiteratureMatrix.Items.Refresh();
            }
        }
        private void ClearLiteratureMatrix()
        {
            // The clear-project handler calls this. It empties the in-memory matrix rows and
            // leaves files alone.
            oPage_Literature_Matrix.lstLiteratureMatrixData.Clear();
        }
        private void LoadLiteratureReview(string path)
        {
            // Same pattern as LoadLiteratureMatrix, but for LiteratureReview.xml and the themes
            // grid. The list is emptied before the file opens, so a missing file leaves it empty.
            oPage_Literature.lstLiteratureReviewData.Clear();
            System.Xml.Serialization.XmlSerializer reader =
    new System.Xml.Serialization.XmlSerializer(typeof(List<pages.Page_Literature.LiteratureReview>));
            using (FileStream stream = new FileStream(path + "//LiteratureReview.xml", FileMode.Open))
            {
                List<pages.Page_Literature.LiteratureReview> tempList = (List<pages.Page_Literature.LiteratureReview>)reader.Deserialize(stream);
                foreach (var item in tempList)
                {
                    oPage_Literature.lstLiteratureReviewData.Add(item);
                }
                oPage_Literature.datagridThemes.Items.Refresh();
            }
        }
        private void ClearLiteratureReview()
        {
            // The clear-project handler calls this. It empties the in-memory review rows and
            // leaves files alone.
            oPage_Literature.lstLiteratureReviewData.Clear();
        }
        private void WriteCredentials()
        {
            // Writes the application properties stored under keys 0, 1 and 2, one per line, to a
            // file named isotest in the per-user, per-assembly isolated store. If the values under
            // keys 0 and 1 are not both set, the file is still created but left empty. Errors are
            // shown in a message box, and the close continues afterwards.
            try
            {
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
                // FileMode.Create truncates the file each time, so only the latest values remain.
                StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream("isotest", FileMode.Create, isoStore));
                if (Application.Current.Properties[0] != null && Application.Current.Properties[1] != null)
                {
                    sw.WriteLine(Application.Current.Properties[0].ToString());
                    sw.WriteLine(Application.Current.Properties[1].ToString());
                    sw.WriteLine(Application.Current.Properties[2].ToString());
                }
                sw.Flush();
                //Remember to flush, or your data won't be written to your file at once
                sw.Close();
            }
            catch(SecurityException ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        public void SaveDocument()
        {
            // Rebuilds gRichtextbox in reading order: title and authors, the abstract summary, the
            // introduction's WP boxes, the literature writing window, the methodology's WP boxes,
            // findings, discussion, then references. The LP boxes and the other abstract boxes are
            // not included. Each section gets a bold heading, and its boxes are pasted through
            // CopyPaste2master. A failure stops the build part way and is shown in a message box.
            try
            {
                // Clearing first means each call replaces the previous build instead of appending
                // to it.
                gRichtextbox.Clear();
                if (oPage_Title != null)
                {
                    CopyPaste2master(oPage_Title.rtbTitle, gRichtextbox);
                    AppendNewLines(1);
                    // The Authors heading and line are written only when the list has entries.
                    // Names are joined with commas and no spaces, so items A and B give "A,B".
                    // OfType<string> drops any item that is not a string.
                    if (oPage_Title.ListAuthors.Items.Count > 0)
                    {
                        // Alignment and the bold font are set at the insertion point before the
                        // heading text is appended.
                        gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                        gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                        gRichtextbox.AppendText("Authors");
                        AppendNewLines(1);
                        var authors = string.Join(",", oPage_Title.ListAuthors.Items.OfType<string>().ToArray());
                        gRichtextbox.AppendText(authors);
                        AppendNewLines(1);
                    }
                    // Alignment goes back to left before the blank lines that end the title block.
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    AppendNewLines(2);
                }
                if (oPage_Abstract != null)
                {
                    // Unlike the later headings, the Abstract block is centred and set back to
                    // left after its summary.
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Abstract");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Abstract.rtbSummary, gRichtextbox);
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    AppendNewLines(2);
                }
                if (oPage_Introduction != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Introduction");
                    AppendNewLines(1);
                    // Boxes are pasted back to back with no separator between them; only the end
                    // of the section gets blank lines.
                    CopyPaste2master(oPage_Introduction.rtbIntroductionWP1, gRichtextbox);
                    CopyPaste2master(oPage_Introduction.rtbIntroductionWP2, gRichtextbox);
                    CopyPaste2master(oPage_Introduction.rtbIntroductionWP3, gRichtextbox);
                    CopyPaste2master(oPage_Introduction.rtbIntroductionWP4, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Literature != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Literature Review");
                    AppendNewLines(1);
                    // The Literature Review body comes from the writing helper window, even though
                    // the check is on the literature page.
                    CopyPaste2master(window_Writing.rtbWriting, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Methodology != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Methodology");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Methodology.rtbMethodologyWP1, gRichtextbox);
                    CopyPaste2master(oPage_Methodology.rtbMethodologyWP2, gRichtextbox);
                    CopyPaste2master(oPage_Methodology.rtbMethodologyWP3, gRichtextbox);
                    CopyPaste2master(oPage_Methodology.rtbMethodologyWP4, gRichtextbox);
                    CopyPaste2master(oPage_Methodology.rtbMethodologyWP5, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Findings != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Findings");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Findings.rtbResult1, gRichtextbox);
                    CopyPaste2master(oPage_Findings.rtbResult2, gRichtextbox);
                    CopyPaste2master(oPage_Findings.rtbResult3, gRichtextbox);
                    CopyPaste2master(oPage_Findings.rtbresult4, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Discussion != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Discussion and Conclusion");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Discussion.rtbDiscussion1, gRichtextbox);
                    CopyPaste2master(oPage_Discussion.rtbDiscussion2, gRichtextbox);
                    CopyPaste2master(oPage_Discussion.rtbDiscussion3, gRichtextbox);
                    CopyPaste2master(oPage_Discussion.rtbDiscussion4, gRichtextbox);
                    AppendNewLines(2);
                }
                if (window_References != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("References");
                    AppendNewLines(1);
                    // The heading is always written, but the reference text is pasted only when
                    // the box has text, so an empty box adds nothing after the heading. A blank
                    // box still yields a line break, so white space counts as empty.
                    if (!string.IsNullOrWhiteSpace(StringFromRichTextBox(window_References.rtbReferences)))
                    {
                        CopyPaste2master(window_References.rtbReferences, gRichtextbox);
                    }
                }
                if (oPage_References != null)
                {
                    // The page-level references box follows the references window's text after two
                    // line breaks. It is pasted without the blank check used above.
                    AppendNewLines(1);
                    CopyPaste2master(oPage_References.rtbPageReferences,gRichtextbox);
                }
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        private void Save_File(RichTextBox rtb, string path)
        {
            // Saves the whole document of rtb as a XAML package to "<path>\<rtb.Name>.xaml" and
            // replaces any existing file. The file name comes from the control's Name, so two
            // boxes with the same Name would write the same file. Load_File uses the same naming
            // rule.
            FileStream fileStream = new FileStream(path + "\\" + rtb.Name + ".xaml", FileMode.Create);
            TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            range.Save(fileStream, DataFormats.XamlPackage);
            fileStream.Close();
        }
        private void Load_File(RichTextBox rtb, string path)
        {
            // Replaces the whole content of rtb with the package saved under its Name. The range
            // spans the full document, so no earlier content remains.
            string savedFile = path + "\\" + rtb.Name + ".xaml";
            TextRange fileRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // FileMode.Open throws if the file is missing. The caller's catch then reports the
            // whole project as corrupted; the file is closed even when the load throws.
            using (FileStream fileStream = new FileStream(savedFile, FileMode.Open))
            {
                fileRange.Load(fileStream, DataFormats.XamlPackage);
            }
        }
        private string StringFromRichTextBox(RichTextBox rtb)
        {
            // Plain text of the full document without formatting. SaveDocument uses it only for
            // its blank check.
            var textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            return textRange.Text;
        }
        //copy richtextbox to masterfile which is winform richtextbox
        private void CopyPaste2master(RichTextBox rSource, ExtendedRichTextBox.RichTextBoxPrintCtrl rTarget)
        {
            try
            {
                // Moves rich content from a WPF box to the WinForms control through the system
                // clipboard: select all, copy, then paste at the target's insertion point. The
                // clipboard is cleared afterwards, so anything the user had copied before is gone.
                // Errors show a message box and return, so SaveDocument goes on with the next box.
                rSource.SelectAll();
                rSource.Copy();
                rTarget.Paste();
                // SelectAll above leaves the source text selected. When that selection is not
                // empty, focus moves on to the next element.
                if (!rSource.Selection.IsEmpty)
                    rSource.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                Clipboard.Clear();
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        private static void AppendNewLines(int NumberofLines = 2)
        {
            // Each count appends two Environment.NewLine strings, so AppendNewLines(1) adds 2 line
            // breaks and AppendNewLines(2) adds 4. A count of 0 or less adds none.
            for (int i = 0; i < NumberofLines; i++)
            {
                gRichtextbox.AppendText(Environment.NewLine);
                gRichtextbox.AppendText(Environment.NewLine);
            }
        }
        /// <summary>
        /// Removes the grey "Search" placeholder on first focus and switches to black text; a
        /// typed query stays. The search handler also treats the text "Search" as empty.
        /// </summary>
        private void TextBox_Search_GotFocus(object sender, EventArgs e)
        {
            if (TextBox_Search.Text == "Search")
            {
                TextBox_Search.Text = "";
                TextBox_Search.Foreground = System.Windows.Media.Brushes.Black;
            }
        }
        private void Logout_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Logout only closes the window, which runs the confirmation and save in
            // Window_Closing.
            this.Close();
        }
        private void Spliter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles the left column between 1 and 200 device-independent pixels. The collapsed
            // state keeps the column in the grid at 1 pixel instead of removing it.
            isLeftHide = !isLeftHide;
            if (isLeftHide)
            {
                gridForm.ColumnDefinitions[0].Width = new GridLength(1);
            }
            else
            {
                gridForm.ColumnDefinitions[0].Width = new GridLength(200);
            }
        }

        public void ResetForeground()
        {
            // Sets every navigation label back to white, so only the label clicked next is
            // highlighted. Each call creates new brushes.
            Label_Title.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Abstract.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Literature.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Literature_Matrix.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Introduction.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Methodology.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Discussion.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_References.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            Label_Findings.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
        }
        public void ResetBackground(System.Windows.Media.SolidColorBrush solidColorBrush)
        {
            // Applies one brush to each of the nine pages that exist and skips null ones. A null
            // brush clears the page background.
            foreach (Page page in new Page[] { oPage_Title, oPage_Abstract, oPage_Introduction, oPage_Literature, oPage_Literature_Matrix,
                oPage_Methodology, oPage_Findings, oPage_Discussion, oPage_References })
            {
                if (page != null)
                {
                    page.Background = solidColorBrush;
                }
            }
        }
        // Label mouse down events
        private void Label_MouseLeftButtonDown_Title(object sender, MouseButtonEventArgs e)
        {
            // Every label handler follows the same steps. It clears all highlights, builds its
            // page if the field is null and reapplies the chosen background to every page,
            // highlights its own label in red at alpha 120 of 255 so the highlight is
            // semi-transparent, and shows the page. Reusing the stored instance keeps typed
            // content when the user switches sections.
            ResetForeground();
            if (oPage_Title == null)
            {
                oPage_Title = new pages.Page_Title(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Title.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Title;
        }
        private void Label_MouseLeftButtonDown_Abstract(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Abstract == null)
            {
                oPage_Abstract = new pages.Page_Abstract(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Abstract.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Abstract;
        }
        private void Label_MouseLeftButtonDown_Introduction(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Introduction == null)
            {
                oPage_Introduction = new pages.Page_Introduction(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Introduction.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Introduction;
        }
        private void Label_MouseLeftButtonDown_LiteratureMatrix(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Literature_Matrix == null)
            {
                oPage_Literature_Matrix = new pages.Page_Literature_Matrix(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Literature_Matrix.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Literature_Matrix;
        }
        private void Label_MouseLeftButtonDown_Literature(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Literature == null)
            {
                oPage_Literature = new pages.Page_Literature(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Literature.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Literature;
        }
        private void Label_MouseLeftButtonDown_Methodology(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Methodology == null)
            {
                oPage_Methodology = new pages.Page_Methodology(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Methodology.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Methodology;
        }
        private void Label_MouseLeftButtonDown_Findings(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Findings == null)
            {
                oPage_Findings = new pages.Page_Findings(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Findings.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Findings;
        }
        private void Label_MouseLeftButtonDown_Discussion(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Discussion == null)
            {
                oPage_Discussion = new pages.Page_Discussion(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Discussion.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_Discussion;
        }
        private void Label_MouseLeftButtonDown_References(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_References == null)
            {
                oPage_References = new pages.Page_References(this);
                ResetBackground(solidbrushbackground);
            }
            Label_References.Foreground = new SolidColorBrush(Color.FromArgb(a: 120, r: 255, g: 0, b: 0));
            pageContainer.Content = oPage_References;
        }
        private void Label_MouseLeftButtonDown_Calendar(object sender, MouseButtonEventArgs e)
        {
            // The calendar page is built fresh on each click and not kept in a field, so it starts
            // empty each time and is not part of the saved project.
            pages.Page_Calendar page_Calendar = new pages.Page_Calendar();
            pageContainer.Content = page_Calendar;
        }

        private void Image_MouseLeftButtonDown_Save(object sender, MouseButtonEventArgs e)
        {
        }
        /// <summary>
        /// Static so the Show methods below can reach them without a MainWindow reference. They are
        /// assigned in the constructor, so a Show call made before any MainWindow exists throws
        /// NullReferenceException.
        /// </summary>
        public static Window_References window_References;
        public static Window_Literature window_Literature;
        public static Window_Literature_1 window_Literature_1;
        public static Window_Writing window_Writing;
        public static void ShowReferenceWindow()
        {
            // Show is modeless and reopens the same instance each time, so the window keeps its
            // content between openings.
            window_References.Show();
        }
        public static void ShowLiteratureWindow()
        {
            window_Literature.Show();
        }
        public static void ShowLiterature1Window()
        {
            window_Literature_1.Show();
        }
        public static void ShowWritingWindow()
        {
            window_Writing.Show();
        }
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Hands a fixed address to Process.Start, which opens it with the system's default
            // handler.
            Process.Start("https://www.mendeley.com/guides/desktop");
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Each menu handler from here on opens one fixed external site the same way and does
            // not touch project data.
            Process.Start("http://www.google.com");
        }
        private void MenuItem_Click_quillbot(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.Quillbot.com");
        }
        private void MenuItem_Click_googlescholar(object sender, RoutedEventArgs e)
        {
            Process.Start("https://scholar.google.com");
        }
        private void MenuItem_Click_scihub(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.sci-hub.st");
        }
        private void MenuItem_Click_sciencedirect(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.sciencedirect.com");
        }
        private void MenuItem_Click_jurn(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.jurn.org");
        }
        private void MenuItem_Click_doaj(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.doaj.org");
        }
        private void MenuItem_Click_mycite(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.mycite.com");
        }
        private void MenuItem_Click_scimagojr(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.scimagojr.com");
        }
        private void MenuItem_Click_Diagrameditor(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.diagrameditor.com");
        }
        private void MenuItem_Click_freetranslator(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.translate.com");
        }
        private void MenuItem_Click_freeFullpdf(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.freefullpdf.com");
        }
        private void MenuItem_Click_Scienceopen(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.scienceopen.com");
        }
        //http://www.researchgate.net
        private void MenuItem_Click_researchgate(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.researchgate.net");
        }
        private void MenuItem_Click_Scholarcy(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.scholarcy.com/");
        }
        private void MenuItem_Click_Eprevodilac(object sender, RoutedEventArgs e)
        {
            Process.Start("https://en.eprevodilac.com/");
        }
        private void MenuItem_Click_AppDiagram(object sender, RoutedEventArgs e)
        {
            Process.Start("https://app.diagrams.net/");
        }
        private void AutoSaver_Checked(object sender, RoutedEventArgs e)
        {
            // Starting the timer puts the first auto-save 60 seconds later, not at once.
            dispatcherTimer.Start();
        }
        private void DispatcherAutoSaver_Tick(object sender, EventArgs e)
        {
            // DispatcherTimer ticks on the dispatcher that created it, here the window's UI
            // thread, so SaveMasterFile can read the controls directly. A tick whose save fails
            // shows a modal error box.
            SaveMasterFile();
        }
        private void AutoSaver_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.Dispatcher != null)
            {
                // Stopping leaves the folder as the last tick wrote it.
                dispatcherTimer.Stop();
            }
        }
        // textbox search
        private void TxtboxSearch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Runs a scholarly search only when the box holds real input and ignores empty
                // text and the "Search" placeholder. The query goes through Uri.EscapeDataString,
                // so "deep learning & vision" is sent as "deep%20learning%20%26%20vision". The
                // results open in a modal web window.
                if (!string.IsNullOrEmpty(TextBox_Search.Text) && TextBox_Search.Text != "Search")
                {
                    var window = new WindowWebPage();
                    window.FrameWithinGrid.Navigate(new Uri("https://scholar.google.com/scholar?hl=en&as_sdt=0%2C5&q=" + Uri.EscapeDataString(TextBox_Search.Text), UriKind.RelativeOrAbsolute));
                    window.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        private void BtnLoad_Click(object sender, RoutedEventArgs e)
        {
            // Loading replaces the current content of every section with the saved project,
            // without asking first.
            LoadMasterFile();

        }

        private void BtnPreview_Click(object sender, RoutedEventArgs e)
        {
            // The preview page is built anew on each click from whatever the temporary RTF file
            // holds at that moment.
            pages.Page_Preview page_Preview = new pages.Page_Preview(tempOutputfile);
            pageContainer.Content = page_Preview;
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            // The sender has to be a Button that carries a ContextMenu. The menu opens on a left
            // click instead of the usual right click.
            Button bt = sender as Button;
            ContextMenu cm = bt.ContextMenu;
            //set the placement target for the context menu to be the button
            cm.PlacementTarget = bt;
            //open the context menu
            cm.IsOpen = true;
            //set the event to handled so it doesn’t propagate
            e.Handled = true;
        }

        /// <summary>
        /// The picked colour keeps its alpha channel. The top bar and every existing page are
        /// recoloured here; the brush is kept so pages created later receive it too.
        /// </summary>
        private void BtnColorBox_Click(object sender, RoutedEventArgs e)
        {
            // WinForms colour dialog. Its colour components are copied one by one into a WPF
            // Color.
            System.Windows.Forms.ColorDialog MyDialog = new System.Windows.Forms.ColorDialog();
            if (MyDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                solidbrushbackground = new System.Windows.Media.SolidColorBrush(
                                          System.Windows.Media.Color.FromArgb(
                                          MyDialog.Color.A,
                                          MyDialog.Color.R,
                                          MyDialog.Color.G,
                                          MyDialog.Color.B));
                DockPanelMain.Background = solidbrushbackground;
                ResetBackground(solidbrushbackground);
            }
        }

        private void BtnEmail_Click(object sender, RoutedEventArgs e)
        {
            // Opens a web mail site with the system's default handler.
            Process.Start("http://www.gmail.com");
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Exports through Word automation. It starts a Word instance, opens the temporary RTF,
            // asks for a target path and saves there in Word's default document format. Cancelling
            // the dialog saves nothing. The finally block closes the document if it opened and
            // quits Word, so the started instance is shut down after success, cancel or error.
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.ApplicationClass();
            Microsoft.Office.Interop.Word.Document document = null;
            try
            {
                Microsoft.Office.Interop.Word.Documents docs = word.Documents;
                object filename = tempOutputfile;
                // Type.Missing fills each optional COM parameter with Word's default.
                object missing = Type.Missing;
                document = docs.Open(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                System.Windows.Forms.SaveFileDialog savefile = new System.Windows.Forms.SaveFileDialog();
                savefile.InitialDirectory = @"C:\";
                savefile.Title = "Save word Files";
                savefile.CheckPathExists = true;
                savefile.DefaultExt = "docx";
                savefile.Filter = "Word files (*.docx)|*.docx";
                savefile.FilterIndex = 2;
                savefile.RestoreDirectory = true;
                if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    object saveFileName = savefile.FileName;
                    // wdFormatDocumentDefault is the .docx format, matching the dialog's
                    // extension.
                    object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocumentDefault;
                    document.SaveAs(ref saveFileName, ref fileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                    new MessageBoxCustom("You have saved this document as:\n" + savefile.FileName, MessageType.Success, MessageButtons.Ok).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
            finally
            {
                object missingValue = Type.Missing;
                if (document != null)
                {
                    document.Close(ref missingValue, ref missingValue, ref missingValue);
                }
                word.Quit(ref missingValue, ref missingValue, ref missingValue);
            }
        }

        /// <summary>
        /// Asks first; on Yes deletes BaseDirectory\Master recursively, then empties every
        /// section in memory. A failure is shown in a message box, and the project can then be
        /// only partly cleared.
        /// </summary>
        private void BtnClearProject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No, or closing the dialog, leaves the project as it is.
                if (new MessageBoxCustom("Are you sure want to delete the existing project ??", MessageType.Confirmation, MessageButtons.YesNo).ShowDialog() != true)
                {
                    return;
                }
                // The folder is deleted recursively, so every saved section file, Authors.txt and
                // both XML files go. If auto-save is running, its next tick recreates the folder
                // from the now empty sections.
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Master";
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }

                // The in-memory clearing follows the same section-to-box pairs as saving,
                // including the helper windows' boxes. Nothing is written here, so the cleared
                // state reaches disk only on the next save.
                if (oPage_Title != null)
                {
                    oPage_Title.rtbTitle.Document.Blocks.Clear();
                    oPage_Title.ListAuthors.Items.Clear();
                    oPage_Title.ListAuthors.Items.Refresh();
                }
                if (oPage_Abstract != null)
                {
                    oPage_Abstract.rtbSummary.Document.Blocks.Clear();
                    oPage_Abstract.rtbIntroduction.Document.Blocks.Clear();
                    oPage_Abstract.rtbProblem.Document.Blocks.Clear();
                    oPage_Abstract.rtbResearch.Document.Blocks.Clear();
                    oPage_Abstract.rtbFindings.Document.Blocks.Clear();
                    oPage_Abstract.rtbFurtherResearch.Document.Blocks.Clear();
                }
                if (oPage_Introduction != null)
                {
                    oPage_Introduction.rtbIntroductionLP1.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionWP1.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionLP2.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionWP2.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionLP3.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionWP3.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionLP4.Document.Blocks.Clear();
                    oPage_Introduction.rtbIntroductionWP4.Document.Blocks.Clear();
                }
                if (oPage_Literature != null)
                {
                    window_Writing.rtbWriting.Document.Blocks.Clear();
                    window_References.rtbReferences.Document.Blocks.Clear();
                }
                if (oPage_Methodology != null)
                {
                    oPage_Methodology.rtbMethodologyLP1.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyWP1.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyLP2.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyWP2.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyLP3.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyWP3.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyLP4.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyWP4.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyLP5.Document.Blocks.Clear();
                    oPage_Methodology.rtbMethodologyWP5.Document.Blocks.Clear();
                }
                if (oPage_Findings != null)
                {
                    oPage_Findings.rtbResult1.Document.Blocks.Clear();
                    oPage_Findings.rtbResult2.Document.Blocks.Clear();
                    oPage_Findings.rtbResult3.Document.Blocks.Clear();
                    oPage_Findings.rtbresult4.Document.Blocks.Clear();
                    window_Literature.rtbLiterature.Document.Blocks.Clear();
                }
                if (oPage_Discussion != null)
                {
                    oPage_Discussion.rtbDiscussion1.Document.Blocks.Clear();
                    oPage_Discussion.rtbDiscussion2.Document.Blocks.Clear();
                    oPage_Discussion.rtbDiscussion3.Document.Blocks.Clear();
                    oPage_Discussion.rtbDiscussion4.Document.Blocks.Clear();
                    window_Literature_1.rtbLiteratureDiscussion.Document.Blocks.Clear();

                }
                if (window_References != null)
                {
                    window_References.rtbReferences.Document.Blocks.Clear();
                }
                if (oPage_Literature != null)
                {
                    ClearLiteratureReview();
                }
                if (oPage_Literature_Matrix != null)
                {
                    ClearLiteratureMatrix();
                }
            }
            catch (Exception ex)
            {
                new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
    }
}
