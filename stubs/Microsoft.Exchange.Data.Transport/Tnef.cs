// Stand-in for the Exchange host API (Microsoft.Exchange.Data.ContentTypes.Tnef): only the members the agent calls.
// Reading is handed on to MimeKit's TNEF reader; the writer is a small one of its own (MimeKit has none).
using System;
using System.IO;
using System.Text;
using Kit = MimeKit.Tnef;

namespace Microsoft.Exchange.Data.ContentTypes.Tnef
{
    public enum TnefComplianceMode { Loose = Kit.TnefComplianceMode.Loose, Strict = Kit.TnefComplianceMode.Strict }

    public enum TnefAttributeLevel { Message = Kit.TnefAttributeLevel.Message, Attachment = Kit.TnefAttributeLevel.Attachment }

    public enum TnefAttributeTag { AttachRenderData = Kit.TnefAttributeTag.AttachRenderData, Attachment = Kit.TnefAttributeTag.Attachment }

    public enum TnefPropertyId { AttachLongFilename = Kit.TnefPropertyId.AttachLongFilename }

    public enum TnefPropertyType { Long = Kit.TnefPropertyType.Long, Boolean = Kit.TnefPropertyType.Boolean, String8 = Kit.TnefPropertyType.String8, Unicode = Kit.TnefPropertyType.Unicode, Binary = Kit.TnefPropertyType.Binary }

    [Flags]
    public enum TnefWriterFlags { None = 0 }

    public struct TnefPropertyTag
    {
        internal readonly Kit.TnefPropertyTag Inner;

        public TnefPropertyTag(TnefPropertyId id, TnefPropertyType type)
        {
            Inner = new Kit.TnefPropertyTag((Kit.TnefPropertyId)id, (Kit.TnefPropertyType)type);
        }

        public TnefPropertyTag(int tag)
        {
            Inner = new Kit.TnefPropertyTag(tag);
        }

        public TnefPropertyId Id { get { return (TnefPropertyId)Inner.Id; } }
    }

    public class TnefPropertyReader
    {
        internal readonly Kit.TnefPropertyReader Inner;

        internal TnefPropertyReader(Kit.TnefPropertyReader inner)
        {
            Inner = inner;
        }

        public bool ReadNextProperty()
        {
            return Inner.ReadNextProperty();
        }

        public TnefPropertyTag PropertyTag { get { return new TnefPropertyTag((int)Inner.PropertyTag); } }

        public string ReadValueAsString()
        {
            return Inner.ReadValueAsString();
        }
    }

    public class TnefReader : IDisposable
    {
        internal readonly Kit.TnefReader Inner;

        public TnefReader(Stream stream, int defaultMessageCodepage, TnefComplianceMode complianceMode)
        {
            Inner = new Kit.TnefReader(stream, defaultMessageCodepage, (Kit.TnefComplianceMode)complianceMode);
        }

        public short AttachmentKey { get { return Inner.AttachmentKey; } }

        public TnefAttributeTag AttributeTag { get { return (TnefAttributeTag)Inner.AttributeTag; } }

        public TnefAttributeLevel AttributeLevel { get { return (TnefAttributeLevel)Inner.AttributeLevel; } }

        public TnefPropertyReader PropertyReader { get { return new TnefPropertyReader(Inner.TnefPropertyReader); } }

        public bool ReadNextAttribute()
        {
            return Inner.ReadNextAttribute();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    // Writes a TNEF stream: a signature and key, then attributes (level, tag, length, data, checksum).
    // An attribute begun with StartAttribute holds a property list (count, then tag [, name] and value of each).
    public class TnefWriter
    {
        private readonly BinaryWriter output;
        private readonly Encoding encoding;
        private MemoryStream properties;
        private BinaryWriter propertyWriter;
        private int propertyCount;
        private int attributeTag;
        private byte attributeLevel;
        private Kit.TnefPropertyType propertyType;

        public TnefWriter(Stream stream, short attachmentKey, int messageCodepage, TnefWriterFlags flags)
        {
            output = new BinaryWriter(stream);
            encoding = Encoding.GetEncoding(messageCodepage);
            output.Write(0x223E9F78);
            output.Write(attachmentKey);
        }

        public void StartAttribute(TnefAttributeTag tag, TnefAttributeLevel level)
        {
            EndAttribute();
            attributeTag = (int)tag;
            attributeLevel = (byte)level;
            properties = new MemoryStream();
            propertyWriter = new BinaryWriter(properties);
            propertyCount = 0;
        }

        public void StartProperty(TnefPropertyTag tag)
        {
            propertyCount++;
            propertyType = tag.Inner.ValueTnefType;
            propertyWriter.Write((int)tag.Inner);
        }

        public void StartProperty(TnefPropertyTag tag, Guid propertySetGuid, int namedPropertyId)
        {
            StartProperty(tag);
            propertyWriter.Write(propertySetGuid.ToByteArray());
            propertyWriter.Write(0);
            propertyWriter.Write(namedPropertyId);
        }

        public void WritePropertyValue(int value)
        {
            propertyWriter.Write(value);
        }

        public void WritePropertyValue(bool value)
        {
            propertyWriter.Write(value ? 1 : 0);
        }

        public void WritePropertyValue(string value)
        {
            Encoding textEncoding = propertyType == Kit.TnefPropertyType.Unicode ? Encoding.Unicode : encoding;
            WriteCounted(textEncoding.GetBytes(value + "\0"));
        }

        public void WriteAllProperties(TnefPropertyReader reader)
        {
            while (reader.Inner.ReadNextProperty())
            {
                Kit.TnefPropertyTag tag = reader.Inner.PropertyTag;
                if (reader.Inner.IsNamedProperty)
                {
                    Kit.TnefNameId name = reader.Inner.PropertyNameId;
                    StartProperty(new TnefPropertyTag((int)tag), name.PropertySetGuid, name.Id);
                }
                else
                {
                    StartProperty(new TnefPropertyTag((int)tag));
                }
                object value = reader.Inner.ReadValue();
                if (value is string)
                    WritePropertyValue((string)value);
                else if (value is byte[])
                    WriteCounted((byte[])value);
                else if (value is bool)
                    WritePropertyValue((bool)value);
                else if (value is short)
                    propertyWriter.Write((int)(short)value);
                else if (value is long)
                    propertyWriter.Write((long)value);
                else if (value is DateTime)
                    propertyWriter.Write(((DateTime)value).ToFileTimeUtc());
                else if (value is double)
                    propertyWriter.Write((double)value);
                else if (value is float)
                    propertyWriter.Write((float)value);
                else if (value is Guid)
                    propertyWriter.Write(((Guid)value).ToByteArray());
                else
                    propertyWriter.Write(Convert.ToInt32(value));
            }
        }

        public void WriteAttribute(TnefReader reader)
        {
            EndAttribute();
            byte[] data = new byte[reader.Inner.AttributeRawValueLength];
            int read = 0;
            while (read < data.Length)
                read += reader.Inner.ReadAttributeRawValue(data, read, data.Length - read);
            WriteAttribute((byte)reader.Inner.AttributeLevel, (int)reader.Inner.AttributeTag, data);
        }

        public void Close()
        {
            EndAttribute();
            output.Flush();
            output.BaseStream.Close();
        }

        private void WriteCounted(byte[] bytes)
        {
            propertyWriter.Write(1);
            propertyWriter.Write(bytes.Length);
            propertyWriter.Write(bytes);
            propertyWriter.Write(new byte[(4 - bytes.Length % 4) % 4]);
        }

        private void EndAttribute()
        {
            if (properties == null)
                return;
            byte[] list = properties.ToArray();
            byte[] data = new byte[list.Length + 4];
            BitConverter.GetBytes(propertyCount).CopyTo(data, 0);
            list.CopyTo(data, 4);
            properties = null;
            WriteAttribute(attributeLevel, attributeTag, data);
        }

        private void WriteAttribute(byte level, int tag, byte[] data)
        {
            int checksum = 0;
            foreach (byte b in data)
                checksum += b;
            output.Write(level);
            output.Write(tag);
            output.Write(data.Length);
            output.Write(data);
            output.Write((ushort)checksum);
        }
    }
}
