// Stand-in for the Exchange host API (Microsoft.Exchange.Data.Transport.Email): only the members the agent calls.
// The message is a MimeKit MimeMessage; these classes adapt it to the names the agent uses.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Exchange.Data.Mime;

namespace Microsoft.Exchange.Data.Transport.Email
{
    // Html takes the number the agent compares the body format with (Constants.Get(276)), whose stand-in gives back its key.
    public enum BodyFormat { None = 0, Text = 1, Rtf = 2, Html = 276 }

    public class EmailRecipient
    {
        internal EmailRecipient(MimeKit.MailboxAddress mailbox)
        {
            DisplayName = mailbox.Name;
            SmtpAddress = mailbox.Address;
        }

        public string DisplayName { get; private set; }

        public string SmtpAddress { get; private set; }
    }

    public class EmailMessage
    {
        internal readonly MimeKit.MimeMessage Inner;

        internal EmailMessage(MimeKit.MimeMessage message)
        {
            Inner = message;
            MimeDocument = new MimeDocument(message);
        }

        public string MessageId { get { return Inner.MessageId; } }

        public string Subject { get { return Inner.Subject; } }

        public EmailRecipient From
        {
            get
            {
                MimeKit.MailboxAddress mailbox = Inner.From.Mailboxes.FirstOrDefault();
                return mailbox == null ? null : new EmailRecipient(mailbox);
            }
        }

        public MimeDocument MimeDocument { get; private set; }

        public Body Body { get { return new Body(Inner); } }

        public AttachmentCollection Attachments { get { return new AttachmentCollection(Inner); } }

        public MimePart TnefPart
        {
            get
            {
                MimeKit.Tnef.TnefPart part = Inner.BodyParts.OfType<MimeKit.Tnef.TnefPart>().FirstOrDefault();
                return part == null ? null : new MimePart(part.Headers, part);
            }
        }

        public void Normalize()
        {
            Inner.Prepare(MimeKit.EncodingConstraint.None);
        }
    }

    public class Body
    {
        private readonly MimeKit.TextPart part;

        internal Body(MimeKit.MimeMessage message)
        {
            List<MimeKit.TextPart> texts = message.BodyParts.OfType<MimeKit.TextPart>().Where(p => !p.IsAttachment).ToList();
            part = texts.FirstOrDefault(p => p.IsHtml) ?? texts.FirstOrDefault(p => p.IsPlain);
        }

        public BodyFormat BodyFormat
        {
            get { return part == null ? BodyFormat.None : part.IsHtml ? BodyFormat.Html : BodyFormat.Text; }
        }

        public string CharsetName { get { return part == null ? null : part.ContentType.Charset; } }

        public bool TryGetContentReadStream(out Stream stream)
        {
            stream = part == null ? null : GetContentReadStream();
            return stream != null;
        }

        public Stream GetContentReadStream()
        {
            return new MimePart(part.Headers, part).GetContentReadStream();
        }

        public Stream GetContentWriteStream()
        {
            return new CommitStream(bytes =>
            {
                part.Content = new MimeKit.MimeContent(new MemoryStream(bytes));
                part.Prepare(MimeKit.EncodingConstraint.SevenBit);
            });
        }
    }

    public class Attachment
    {
        private readonly MimeKit.MimePart part;

        internal Attachment(MimeKit.MimePart part)
        {
            this.part = part;
        }

        public string FileName { get { return part.FileName; } }

        public MimePart MimePart { get { return new MimePart(part.Headers, part); } }

        public Stream GetContentWriteStream()
        {
            return new CommitStream(bytes =>
            {
                part.Content = new MimeKit.MimeContent(new MemoryStream(bytes));
                part.Prepare(MimeKit.EncodingConstraint.SevenBit);
            });
        }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly MimeKit.MimeMessage message;

        internal AttachmentCollection(MimeKit.MimeMessage message)
        {
            this.message = message;
        }

        public Attachment Add(string fileName, string contentType)
        {
            MimeKit.MimePart part = new MimeKit.MimePart(MimeKit.ContentType.Parse(contentType));
            part.FileName = fileName;
            part.ContentTransferEncoding = MimeKit.ContentEncoding.Base64;
            MimeKit.Multipart mixed = message.Body as MimeKit.Multipart;
            if (mixed == null || mixed.ContentType.MediaSubtype != "mixed")
            {
                mixed = new MimeKit.Multipart("mixed");
                mixed.Add(message.Body);
                message.Body = mixed;
            }
            mixed.Add(part);
            return new Attachment(part);
        }

        public IEnumerator<Attachment> GetEnumerator()
        {
            return message.BodyParts.OfType<MimeKit.MimePart>()
                .Where(p => p.IsAttachment || !(p is MimeKit.TextPart))
                .Select(p => new Attachment(p)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
