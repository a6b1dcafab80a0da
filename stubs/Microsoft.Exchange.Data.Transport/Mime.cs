// Stand-in for the Exchange host API (Microsoft.Exchange.Data.Mime): only the members the agent calls.
// The MIME parsing and writing is handed on to MimeKit; these classes adapt it to the names the agent uses.
using System;
using System.IO;
using System.Linq;

namespace Microsoft.Exchange.Data.Mime
{
    public enum HeaderId { Unknown, ContentDisposition, ContentDescription, ContentId }

    public enum ContentTransferEncoding { Unknown, SevenBit, EightBit, Binary, QuotedPrintable, Base64, UUEncode }

    public abstract class MimeNode
    {
    }

    public class Header : MimeNode
    {
        private readonly string name;
        internal MimeKit.Header Inner;
        internal MimeKit.HeaderList Parent;

        internal Header(MimeKit.Header inner, MimeKit.HeaderList parent)
        {
            name = inner.Field;
            Inner = inner;
            Parent = parent;
        }

        // A created header takes its MIME form when its value is first set (MimeKit parses structured values).
        private Header(string name)
        {
            this.name = name;
        }

        protected Header(string name, string value) : this(new MimeKit.Header(name, value ?? string.Empty), null)
        {
        }

        public string Name { get { return name; } }

        public string Value
        {
            get { return Inner == null ? string.Empty : Inner.Value.Trim(); }
            set
            {
                if (Inner == null)
                    Inner = new MimeKit.Header(name, value);
                else
                    Inner.Value = value;
            }
        }

        public static Header Create(HeaderId headerId)
        {
            return new Header(System.Text.RegularExpressions.Regex.Replace(headerId.ToString(), "(?<=[a-z])(?=[A-Z])", "-"));
        }

        public void RemoveFromParent()
        {
            if (Parent != null)
                Parent.Remove(Inner);
            Parent = null;
        }
    }

    public class TextHeader : Header
    {
        public TextHeader(string name, string value) : base(name, value)
        {
        }
    }

    public class AsciiTextHeader : Header
    {
        public AsciiTextHeader(string name, string value) : base(name, value)
        {
        }
    }

    public class HeaderList : MimeNode
    {
        private readonly MimeKit.HeaderList inner;

        internal HeaderList(MimeKit.HeaderList inner)
        {
            this.inner = inner;
        }

        public Header[] FindAll(string name)
        {
            return inner.Where(h => string.Equals(h.Field, name, StringComparison.OrdinalIgnoreCase)).Select(Wrap).ToArray();
        }

        public Header FindFirst(string name)
        {
            return FindAll(name).FirstOrDefault();
        }

        public Header FindFirst(HeaderId headerId)
        {
            return FindFirst(Header.Create(headerId).Name);
        }

        public void RemoveAll(string name)
        {
            inner.RemoveAll(name);
        }

        public MimeNode FirstChild { get { return inner.Count == 0 ? null : Wrap(inner[0]); } }

        public MimeNode LastChild { get { return inner.Count == 0 ? null : Wrap(inner[inner.Count - 1]); } }

        public MimeNode InsertAfter(MimeNode newChild, MimeNode refChild)
        {
            Header reference = refChild as Header;
            return Insert(newChild, reference == null ? 0 : inner.IndexOf(reference.Inner) + 1);
        }

        public MimeNode InsertBefore(MimeNode newChild, MimeNode refChild)
        {
            Header reference = refChild as Header;
            return Insert(newChild, reference == null ? inner.Count : inner.IndexOf(reference.Inner));
        }

        public MimeNode AppendChild(MimeNode newChild)
        {
            return Insert(newChild, inner.Count);
        }

        private MimeNode Insert(MimeNode newChild, int index)
        {
            Header header = (Header)newChild;
            if (header.Inner == null)
                header.Value = string.Empty;
            inner.Insert(index, header.Inner);
            header.Parent = inner;
            return header;
        }

        private Header Wrap(MimeKit.Header header)
        {
            return new Header(header, inner);
        }
    }

    public class MimePart : MimeNode
    {
        internal readonly MimeKit.MimeEntity Entity;

        internal MimePart(MimeKit.HeaderList headers, MimeKit.MimeEntity entity)
        {
            Headers = new HeaderList(headers);
            Entity = entity;
        }

        public HeaderList Headers { get; private set; }

        public Stream GetContentReadStream()
        {
            MemoryStream stream = new MemoryStream();
            MimeKit.MimePart part = Entity as MimeKit.MimePart;
            if (part != null && part.Content != null)
                part.Content.DecodeTo(stream);
            stream.Position = 0;
            return stream;
        }

        public Stream GetContentWriteStream(ContentTransferEncoding transferEncoding)
        {
            MimeKit.MimePart part = (MimeKit.MimePart)Entity;
            MimeKit.ContentEncoding encoding;
            if (Enum.TryParse(transferEncoding.ToString(), out encoding))
                part.ContentTransferEncoding = encoding;
            return new CommitStream(bytes => part.Content = new MimeKit.MimeContent(new MemoryStream(bytes)));
        }
    }

    public class MimeDocument
    {
        internal readonly MimeKit.MimeMessage Message;

        internal MimeDocument(MimeKit.MimeMessage message)
        {
            Message = message;
        }

        public MimePart RootPart { get { return new MimePart(Message.Headers, Message.Body); } }

        public void WriteTo(Stream stream)
        {
            Message.WriteTo(stream);
        }
    }

    // Collects what is written and hands it on when the stream is closed.
    internal sealed class CommitStream : MemoryStream
    {
        private Action<byte[]> commit;

        internal CommitStream(Action<byte[]> commit)
        {
            this.commit = commit;
        }

        protected override void Dispose(bool disposing)
        {
            if (commit != null)
            {
                Action<byte[]> action = commit;
                commit = null;
                action(ToArray());
            }
            base.Dispose(disposing);
        }
    }
}
