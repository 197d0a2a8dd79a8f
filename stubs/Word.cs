// Stand-in for Microsoft.Office.Interop.Word: Word is a host program and no package serves its
// interop assembly. Only what MainWindow.BtnSave_Click calls is here. Open keeps the file's
// path, SaveAs writes that file's content under the new name unchanged (no conversion to .docx),
// and Close and Quit do nothing.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The formats a document can be saved in.
    /// </summary>
    public enum WdSaveFormat
    {
        wdFormatDocumentDefault
    }

    /// <summary>
    /// A running Word instance.
    /// </summary>
    public interface Application
    {
        Documents Documents { get; }

        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>
    /// The class that starts a Word instance.
    /// </summary>
    public class ApplicationClass : Application
    {
        private Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    /// <summary>
    /// The documents an instance has open.
    /// </summary>
    public class Documents
    {
        /// <summary>
        /// Opens an existing file; a missing file throws FileNotFoundException.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = (string)FileName;
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("This file could not be found.", path);
            }
            return new Document(path);
        }
    }

    /// <summary>
    /// One open document.
    /// </summary>
    public class Document
    {
        private string path;

        public Document(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Writes the opened file's content to FileName.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            File.Copy(path, (string)FileName, true);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
