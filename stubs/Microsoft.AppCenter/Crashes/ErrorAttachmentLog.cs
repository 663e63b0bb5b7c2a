// Stand-in for Microsoft.AppCenter.Crashes.ErrorAttachmentLog: a file attached to an error report.
using System.Text;

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
        private ErrorAttachmentLog(byte[] data, string fileName, string contentType)
        {
            Data = data ?? Array.Empty<byte>();
            FileName = fileName;
            ContentType = contentType;
        }

        public byte[] Data { get; }

        public string FileName { get; }

        public string ContentType { get; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName) =>
            new ErrorAttachmentLog(Encoding.UTF8.GetBytes(text ?? string.Empty), fileName, "text/plain");

        public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType) =>
            new ErrorAttachmentLog(data, fileName, contentType);
    }
}
