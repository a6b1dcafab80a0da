using System;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.Shared.Common
{
    /// <summary>
    /// Names, folders, content types and log texts used when banner images are attached.
    /// </summary>
    public static class Resource
    {
        public const string PDF = ".pdf";
        public const string HTML = ".html";
        public const string HTM = ".htm";
        public const string XML = ".xml";
        public const string TEXT = ".txt";

        public static readonly string attachmentDefault = "application/octet-stream";
        public static readonly string attachmentPdf = "application/pdf";
        public static readonly string attachmentHtml = "text/html";
        public static readonly string attachmentXml = "text/xml";
        public static readonly string attachmentText = "text/plain";

        public static readonly string BannerTransportAgent = "BannerTransportAgent";
        public static readonly string ProgramApplicationFolder = "LordeTro";
        public static readonly string TempFilesFolder = "BannerImages";

        public static readonly int MinimumFileTagLength = 8;
        public static readonly int FileTagStart = 0;
        public static readonly int FileTagLength = 8;
        public static readonly string EmbeddedFileTag = "embedded";
        public static readonly string FileNameSeparator = "_";

        public static readonly int BodySectionIndex = 1;
        public static readonly int BodyTagIndex = 0;

        public static readonly string InlineDisposition = "inline";
        public static readonly string HeaderContentPrefix = "<";
        public static readonly string HeaderContentSuffix = ">";

        public static readonly string SourceFileLabel = "Source file: ";
        public static readonly string AttachmentFileLabel = ", attachment file: ";
        public static readonly string AttachedText = "Attached: ";
        public static readonly string SaveMailAttachmentError = "SaveMailAttachment failed for message ";
        public static readonly string MethodErrorSuffix = ".";
        public static readonly string ReadTnefAttachmentsMethod = "ReadTnefAttachments";
        public static readonly string NoTnefPartText = "The message has no TNEF part";
        public static readonly string TnefAttachmentFoundText = "Attachment found in TNEF: ";
        public static readonly string ReadTnefAttachmentsError = "ReadTnefAttachments failed for message ";
    }

    public static class EmailDataConverter
    {
        public static readonly string TnefAttachmentPositionFormat = "Attachment {0} is at position {1}";
        public static readonly string TnefAttachmentNotFoundText = "Attachment not found: ";
    }

    public static class LogUtil
    {
        public static void LogError(Type source, Exception exception, string message)
        {
            Logger.Instance.WriteException(exception, source.Name + ": " + message);
        }
    }
}
