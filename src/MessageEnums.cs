/*
 * Declares two enums, one for button sets and one for the kind of message.
 */
namespace EzArticle
{
    public enum MessageButtons
    {
        OkCancel,
        YesNo,
        Ok
    }

    public enum MessageType
    {
        Info,
        Confirmation,
        Success,
        Warning,
        Error
    }
}
