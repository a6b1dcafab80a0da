/*
 * Rebuilds an ActivationClient's state from a byte buffer and exposes a Culture property whose
 * setter keeps Flags in step with the stored name. Deserialize moves one running offset forward
 * through the buffer. It reads Flags first; after that, most fields are either read at the offset,
 * advancing it, or given a default, depending on a test of Flags or NameFlagsValue against
 * constants from BlobDataReader. Some fields depend on earlier ones: the public key token's size
 * comes from PublicKeyBlob, and ContentTypeValue can be recomputed from ContentBytes. EnsureRange
 * checks the length-prefixed byte copies before they allocate.
 */
namespace App
{
    using System;

    internal sealed partial class ActivationClient
    {
        /// <summary>
        /// The order of these blocks defines the buffer layout, because each block reads at the
        /// current offset. Reordering, adding or removing a block shifts the position of every
        /// field after it.
        /// </summary>
        internal void Deserialize(byte[] data)
        {
            // The start offset and every step size come from BlobDataReader, so the field widths
            // are defined there and not in this method.
            int offset = BlobDataReader.ReadInt32(8396);
            // Flags must be decoded before anything else because the later presence tests read it,
            // except the last two, which test NameFlagsValue.
            Flags = (RecordFlags)FlagsReader.Invoke(data, offset);
            offset += BlobDataReader.ReadInt32(8400);
            // Each field is first set to a default, so an absent field still ends up with a
            // defined value; the same pattern repeats below.
            ContentTypeValue = (FeatureFlags)BlobDataReader.ReadInt32(8404);
            if (((int)Flags & BlobDataReader.ReadInt32(8408)) != BlobDataReader.ReadInt32(8412))
            {
                ContentTypeValue = (FeatureFlags)(int)FlagsReader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8416);
            }
            // Absent timestamps take the widest range: created defaults to DateTime.MinValue and
            // modified to DateTime.MaxValue. Tick values that are present pass through
            // DateNormalizer before they are stored.
            CreatedAtValue = DateTime.MinValue;
            if (((int)Flags & BlobDataReader.ReadInt32(8420)) != BlobDataReader.ReadInt32(8424))
            {
                long createdTicks = Int64Converter.Invoke(data, offset);
                CreatedAtValue = DateNormalizer.Invoke(createdTicks);
                offset += BlobDataReader.ReadInt32(8428);
            }
            ModifiedAtValue = DateTime.MaxValue;
            if (((int)Flags & BlobDataReader.ReadInt32(8432)) != BlobDataReader.ReadInt32(8436))
            {
                long modifiedTicks = Int64Converter.Invoke(data, offset);
                ModifiedAtValue = DateNormalizer.Invoke(modifiedTicks);
                offset += BlobDataReader.ReadInt32(8440);
            }
            // Length-prefixed block: read the length, step past the prefix, check with EnsureRange
            // that the length fits the rest of data, then allocate and copy. A negative or
            // oversized length throws ArgumentOutOfRangeException before the allocation.
            CustomData = null;
            if (((int)Flags & BlobDataReader.ReadInt32(8444)) != BlobDataReader.ReadInt32(8448))
            {
                int customLength = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8452);
                EnsureRange(data, offset, customLength);
                CustomData = new byte[customLength];
                SingletonHolder052.Invoke(data, offset, CustomData, BlobDataReader.ReadInt32(8456), customLength);
                offset += customLength;
            }
            // Each of the version-like fields below is an optional Int32Reader value with its own
            // BlobDataReader default.
            MajorVersion = (short)BlobDataReader.ReadInt32(8460);
            if (((int)Flags & BlobDataReader.ReadInt32(8464)) != BlobDataReader.ReadInt32(8468))
            {
                MajorVersion = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8472);
            }
            MinorVersion = (short)BlobDataReader.ReadInt32(8476);
            if (((int)Flags & BlobDataReader.ReadInt32(8480)) != BlobDataReader.ReadInt32(8484))
            {
                MinorVersion = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8488);
            }
            BuildNumber = (short)BlobDataReader.ReadInt32(8492);
            if (((int)Flags & BlobDataReader.ReadInt32(8496)) != BlobDataReader.ReadInt32(8500))
            {
                BuildNumber = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8504);
            }
            RevisionNumber = (short)BlobDataReader.ReadInt32(8508);
            if (((int)Flags & BlobDataReader.ReadInt32(8512)) != BlobDataReader.ReadInt32(8516))
            {
                RevisionNumber = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8520);
            }
            ExtraByte = (short)BlobDataReader.ReadInt32(8524);
            if (((int)Flags & BlobDataReader.ReadInt32(8528)) != BlobDataReader.ReadInt32(8532))
            {
                // Only a single raw byte is read here, unlike the neighbouring fields.
                ExtraByte = data[offset];
                offset += BlobDataReader.ReadInt32(8536);
            }
            Alignment = (short)BlobDataReader.ReadInt32(8540);
            if (((int)Flags & BlobDataReader.ReadInt32(8544)) != BlobDataReader.ReadInt32(8548))
            {
                Alignment = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8552);
            }
            Reserved = (short)BlobDataReader.ReadInt32(8556);
            if (((int)Flags & BlobDataReader.ReadInt32(8560)) != BlobDataReader.ReadInt32(8564))
            {
                Reserved = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8568);
            }
            SecurityFlags = (short)BlobDataReader.ReadInt32(8572);
            if (((int)Flags & BlobDataReader.ReadInt32(8576)) != BlobDataReader.ReadInt32(8580))
            {
                SecurityFlags = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8584);
            }
            // Strings are length-prefixed. A length not above the BlobDataReader threshold leaves
            // Name as string.Empty, and the offset moves only past the prefix. Otherwise
            // StateHolder058 decodes the bytes using the object returned by
            // CipherAlgorithmFactory.
            Name = string.Empty;
            if (((int)Flags & BlobDataReader.ReadInt32(8588)) != BlobDataReader.ReadInt32(8592))
            {
                int nameLength = InstanceHolder052.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8596);
                if (nameLength > BlobDataReader.ReadInt32(8600))
                {
                    Name = StateHolder058.Execute(CipherAlgorithmFactory.Invoke(), data, offset, nameLength);
                    offset += nameLength;
                }
            }
            PublicKeyToken = null;
            // The token needs one Flags test to differ and another to match. Its size comes from
            // PublicKeyBlob, not from the buffer, so PublicKeyBlob must already be set when
            // Deserialize runs. The array length, copy count and offset step are each keySize
            // divided by a BlobDataReader constant.
            if (((int)Flags & BlobDataReader.ReadInt32(8604)) != BlobDataReader.ReadInt32(8608)
                && ((int)Flags & BlobDataReader.ReadInt32(8612)) == BlobDataReader.ReadInt32(8616))
            {
                int keySize = ByteCountCalculator.Calculate(PublicKeyBlob);
                PublicKeyToken = new byte[keySize / BlobDataReader.ReadInt32(8620)];
                SingletonHolder052.Invoke(data, offset, PublicKeyToken, BlobDataReader.ReadInt32(8624), keySize / BlobDataReader.ReadInt32(8628));
                offset += keySize / BlobDataReader.ReadInt32(8632);
            }
            AssemblyDefinition = null;
            // This section is parsed by a BinaryReader over a sub-stream that runs from offset to
            // the end of data. The section's length is whatever the reader consumes.
            if (((int)Flags & BlobDataReader.ReadInt32(8636)) != BlobDataReader.ReadInt32(8640))
            {
                AssemblyDefinition = AssemblyNameFactory.Invoke();
                System.IO.MemoryStream stream = SubStreamFactory.Invoke(data, offset, data.Length - offset, BlobDataReader.ReadInt32(8644) != 0);
                System.IO.BinaryReader reader = StateHolder037.Invoke(stream, CipherAlgorithmFactory.Invoke());
                // VersionFlagsValue selects which parts follow in the stream, in a fixed order:
                // public key, then major, minor, build and revision, then the optional bytes.
                // Version parts that are absent keep their BlobDataReader defaults when the
                // version is built.
                VersionFlagsValue = (VersionFlags)FlagsDecoder.Execute(reader);
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8648)) != 0)
                {
                    PublicKeyAppender.Execute(AssemblyDefinition, StateHolder063.Execute(reader));
                }
                int major = BlobDataReader.ReadInt32(8652);
                int minor = BlobDataReader.ReadInt32(8656);
                int build = BlobDataReader.ReadInt32(8660);
                int revision = BlobDataReader.ReadInt32(8664);
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8668)) != 0)
                {
                    major = VersionPartReader.Execute(reader);
                }
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8672)) != 0)
                {
                    minor = VersionPartReader.Execute(reader);
                }
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8676)) != 0)
                {
                    build = VersionPartReader.Execute(reader);
                }
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8680)) != 0)
                {
                    revision = VersionPartReader.Execute(reader);
                }
                StateHolder036.Execute(AssemblyDefinition, SingletonHolder90.Invoke(major, minor, build, revision));
                if (((int)VersionFlagsValue & BlobDataReader.ReadInt32(8684)) != 0)
                {
                    byte[] optionalBytes = OptionalBytesReader.Execute(reader, BlobDataReader.ReadInt32(8688));
                    // A null result from OptionalBytesReader leaves that part of
                    // AssemblyDefinition untouched.
                    if (optionalBytes != null)
                    {
                        StateHolder084.Execute(AssemblyDefinition, optionalBytes);
                    }
                }
                // The stream position after parsing is the number of bytes consumed, so it
                // advances the outer offset past the whole section.
                offset += (int)StreamPositionReader.Execute(stream);
            }
            CodeBase = null;
            if (((int)Flags & BlobDataReader.ReadInt32(8692)) != BlobDataReader.ReadInt32(8696))
            {
                int codeBaseLength = InstanceHolder052.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8700);
                if (codeBaseLength > BlobDataReader.ReadInt32(8704))
                {
                    CodeBase = StateHolder058.Execute(CipherAlgorithmFactory.Invoke(), data, offset, codeBaseLength);
                    offset += codeBaseLength;
                }
            }
            // The content length is a single byte, so ContentBytes holds at most 255 bytes. When
            // the second Flags test matches, ContentTypeValue is recomputed from ContentBytes,
            // replacing any value read earlier.
            ContentBytes = null;
            if (((int)Flags & BlobDataReader.ReadInt32(8708)) != BlobDataReader.ReadInt32(8712))
            {
                int contentLength = data[offset];
                offset += BlobDataReader.ReadInt32(8716);
                EnsureRange(data, offset, contentLength);
                ContentBytes = new byte[contentLength];
                ByteRangeCopier.Invoke(data, offset, ContentBytes, BlobDataReader.ReadInt32(8720), contentLength);
                offset += contentLength;
                if (((int)Flags & BlobDataReader.ReadInt32(8724)) == BlobDataReader.ReadInt32(8728))
                {
                    ContentTypeValue = ProcessorTypeFactory.Create(ContentBytes);
                }
            }
            else if ((int)ContentTypeValue != 0)
            {
                // When no content is stored but a nonzero ContentTypeValue was read, the bytes are
                // regenerated from that value instead.
                ContentBytes = ProcessorBytesFactory.Invoke((uint)ContentTypeValue);
            }
            Lifetime = default(TimeSpan);
            if (((int)Flags & BlobDataReader.ReadInt32(8732)) != BlobDataReader.ReadInt32(8736))
            {
                // Lifetime is passed by ref and filled from the 64-bit value read at the offset.
                InstanceHolder142.Invoke(ref Lifetime, Int64Converter.Invoke(data, offset));
                offset += BlobDataReader.ReadInt32(8740);
            }
            cultureName = null;
            if (((int)Flags & BlobDataReader.ReadInt32(8744)) != BlobDataReader.ReadInt32(8748))
            {
                int cultureLength = InstanceHolder052.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8752);
                if (cultureLength > BlobDataReader.ReadInt32(8756))
                {
                    cultureName = StateHolder058.Execute(CipherAlgorithmFactory.Invoke(), data, offset, cultureLength);
                    offset += cultureLength;
                }
            }
            MetadataToken = BlobDataReader.ReadInt32(8760);
            if (((int)Flags & BlobDataReader.ReadInt32(8764)) != BlobDataReader.ReadInt32(8768))
            {
                MetadataToken = ByteReader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8772);
            }
            // HashAlgorithmValue and NameFlagsValue are each one raw byte cast to their enum type.
            HashAlgorithmValue = (StatusCode)BlobDataReader.ReadInt32(8776);
            if (((int)Flags & BlobDataReader.ReadInt32(8780)) != BlobDataReader.ReadInt32(8784))
            {
                HashAlgorithmValue = (StatusCode)data[offset];
                offset += BlobDataReader.ReadInt32(8788);
            }
            NameFlagsValue = (LicenseState)BlobDataReader.ReadInt32(8792);
            if (((int)Flags & BlobDataReader.ReadInt32(8796)) != BlobDataReader.ReadInt32(8800))
            {
                NameFlagsValue = (LicenseState)data[offset];
                offset += BlobDataReader.ReadInt32(8804);
            }
            // These two fields are gated by NameFlagsValue, so NameFlagsValue must be decoded
            // first. With NameFlagsValue 0, neither is read: expiryTime stays DateTime.MaxValue
            // and KeyBytes stays null.
            expiryTime = DateTime.MaxValue;
            if (((int)NameFlagsValue & BlobDataReader.ReadInt32(8808)) != 0)
            {
                long expiryTicks = Int64Converter.Invoke(data, offset);
                expiryTime = DateNormalizer.Invoke(expiryTicks);
                offset += BlobDataReader.ReadInt32(8812);
            }
            KeyBytes = null;
            if (((int)NameFlagsValue & BlobDataReader.ReadInt32(8816)) != 0)
            {
                int keyLength = Int32Reader.Invoke(data, offset);
                offset += BlobDataReader.ReadInt32(8820);
                EnsureRange(data, offset, keyLength);
                KeyBytes = new byte[keyLength];
                SingletonHolder052.Invoke(data, offset, KeyBytes, BlobDataReader.ReadInt32(8824), keyLength);
                offset += keyLength;
            }
            // The whole input buffer is kept, not only the part that was consumed, so offset need
            // not reach data.Length.
            sourceBytes = data;
        }

        /// <summary>
        /// The offset is checked against data.Length before data.Length - offset is computed.
        /// Comparing the length with that difference avoids overflow in offset + length. Example:
        /// with data.Length 10 and offset 8, a length of 3 throws because 3 &gt; 2, while a length
        /// of 2 passes.
        /// </summary>
        private static void EnsureRange(byte[] data, int offset, int length)
        {
            if (length < 0 || offset < 0 || offset > data.Length || length > data.Length - offset)
            {
                throw new ArgumentOutOfRangeException("data");
            }
        }

        /// <summary>
        /// Reading Culture calls EnsureLoaded first, so cultureName is loaded before it is
        /// returned.
        /// </summary>
        public string Culture
        {
            get
            {
                EnsureLoaded();
                return cultureName;
            }
            set
            {
                // Setting Culture throws, with a message from BlobStringReader, unless
                // IsInitialized is true.
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Invoke(BlobStringReader.ReadString(33158));
                }
                cultureName = value;
                if (cultureName != null)
                {
                    // A name whose StringLengthCounter result is above the BlobDataReader
                    // threshold ORs a constant into Flags and returns. A null or shorter name
                    // falls through, and Flags is ANDed with another constant.
                    if (StringLengthCounter.Execute(cultureName) > BlobDataReader.ReadInt32(8828))
                    {
                        Flags = (RecordFlags)((int)Flags | BlobDataReader.ReadInt32(8832));
                        return;
                    }
                }
                Flags = (RecordFlags)((int)Flags & BlobDataReader.ReadInt32(8836));
            }
        }
    }
}
