namespace App
{
    using System;using System.Collections.Generic;using System.Linq;using System.Text;
    sealed internal partial class ActivationClient
    {
        public short SpanEnd
        {
            get
            {
                bool c = EnsureValid();
                return MinorVersion;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                MinorVersion = value;
                if (MinorVersion == BlobDataReader.ReadInt32(0x1AA4))
                {
                    Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1AA8));
                }
                else
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1AAC));
                }
            }
        }

        public short SpanStart
        {
            get
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1AB0)) != BlobDataReader.ReadInt32(0x1AB4))
                {
                    return (short)Header.PrimaryStart;
                }

                return (short)BlobDataReader.ReadInt32(0x1AB8);
            }

            set
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1ABC)) != BlobDataReader.ReadInt32(0x1AC0))
                {
                    Header.PrimaryStart = value;
                }
            }
        }

        public short SpanLength
        {
            get
            {
                short c = (short)(SpanEnd - SpanStart);
                if (c < BlobDataReader.ReadInt32(0x1AC4))
                {
                    c = (short)BlobDataReader.ReadInt32(0x1AC8);
                }

                return c;
            }
        }

        public bool IsEncrypted
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1ACC)) == BlobDataReader.ReadInt32(0x1AD0) ? 1 : 0) == BlobDataReader.ReadInt32(0x1AD4);
            }
        }

        public short SecondaryEnd
        {
            get
            {
                bool c = EnsureValid();
                return BuildNumber;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                BuildNumber = value;
                if (BuildNumber == BlobDataReader.ReadInt32(0x1AD8))
                {
                    Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1ADC));
                }
                else
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1AE0));
                }
            }
        }

        public short SecondaryStart
        {
            get
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1AE4)) != BlobDataReader.ReadInt32(0x1AE8))
                {
                    return (short)Header.SecondaryStart;
                }

                return (short)BlobDataReader.ReadInt32(0x1AEC);
            }

            set
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1AF0)) != BlobDataReader.ReadInt32(0x1AF4))
                {
                    Header.SecondaryStart = value;
                }
            }
        }

        public short SecondaryLength
        {
            get
            {
                short c = (short)(SecondaryEnd - SecondaryStart);
                if (c < BlobDataReader.ReadInt32(0x1AF8))
                {
                    c = (short)BlobDataReader.ReadInt32(0x1AFC);
                }

                return c;
            }
        }

        public bool IsHidden
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B00)) == BlobDataReader.ReadInt32(0x1B04) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B08);
            }
        }

        public short TertiaryEnd
        {
            get
            {
                bool c = EnsureValid();
                return RevisionNumber;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                RevisionNumber = value;
                if (RevisionNumber == BlobDataReader.ReadInt32(0x1B0C))
                {
                    Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1B10));
                }
                else
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B14));
                }
            }
        }

        public short TertiaryStart
        {
            get
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1B18)) != BlobDataReader.ReadInt32(0x1B1C))
                {
                    return (short)Header.TertiaryStart;
                }

                return (short)BlobDataReader.ReadInt32(0x1B20);
            }

            set
            {
                bool c = EnsureValid();
                if (((int)Flags & BlobDataReader.ReadInt32(0x1B24)) != BlobDataReader.ReadInt32(0x1B28))
                {
                    Header.TertiaryStart = value;
                }
            }
        }

        public short TertiaryLength
        {
            get
            {
                short c = (short)(TertiaryEnd - TertiaryStart);
                if (c < BlobDataReader.ReadInt32(0x1B2C))
                {
                    c = (short)BlobDataReader.ReadInt32(0x1B30);
                }

                return c;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B34)) == BlobDataReader.ReadInt32(0x1B38) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B3C);
            }
        }

        public bool IsArchived
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B40)) == BlobDataReader.ReadInt32(0x1B44) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B48);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B4C));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1B50));
            }
        }

        public bool IsDirectory
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B54)) == BlobDataReader.ReadInt32(0x1B58) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B5C);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B60));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1B64));
            }
        }

        public bool IsSystem
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B68)) == BlobDataReader.ReadInt32(0x1B6C) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B70);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B74));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1B78));
            }
        }

        public bool IsTemporary
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B7C)) == BlobDataReader.ReadInt32(0x1B80) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B84);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B88));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1B8C));
            }
        }

        public bool IsSparse
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1B90)) == BlobDataReader.ReadInt32(0x1B94) ? 1 : 0) == BlobDataReader.ReadInt32(0x1B98);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1B9C));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1BA0));
            }
        }

        public bool IsCompact
        {
            get
            {
                bool c = EnsureValid();
                return (((int)Flags & BlobDataReader.ReadInt32(0x1BA4)) == BlobDataReader.ReadInt32(0x1BA8) ? 1 : 0) == BlobDataReader.ReadInt32(0x1BAC);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1BB0));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1BB4));
            }
        }

        internal bool Validate()
        {
            if (ProcessorTypeFactory.IsNullOrEmpty(EntryName))
            {
                throw ArgumentErrorFactory.Create(BlobStringReader.ReadString(0x81DB));
            }

            if (ProcessorTypeFactory.IsNullOrEmpty(DisplayName) || ProcessorTypeFactory.IsNullOrEmpty((Array)PublicKeyBlob))
            {
                throw ArgumentErrorFactory.Create(BlobStringReader.ReadString(0x8303));
            }

            return ByteCountCalculator.Verify(this, PublicKeyBlob);
        }

        public void Dispose()
        {
            Dispose(BlobDataReader.ReadInt32(0x1BB8) != 0);
            FinalizerControl.Suppress(this);
        }

        protected void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if ((int)StateValue != BlobDataReader.ReadInt32(0x1BBC))
                    {
                        Shutdown(BlobDataReader.ReadInt32(0x1BC0) != 0);
                        ReleaseResources();
                        ClearCache();
                        StopWorker();
                        ReleaseWait(BlobDataReader.ReadInt32(0x1BC4) != 0);
                        ResetState();
                    }
                }
            }
            catch
            {
            }
        }

        internal byte[] Content
        {
            get
            {
                bool c = EnsureValid();
                return ContentBytes;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                if (value != null && value.Length > BlobDataReader.ReadInt32(0x1BC8))
                {
                    throw ArgumentErrorFactory.Create(BlobStringReader.ReadString(0x83D7));
                }

                ContentBytes = ProcessorTypeFactory.CloneBytes(value);
                if (!ProcessorTypeFactory.IsNullOrEmpty((Array)ContentBytes))
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1BCC));
                    return;
                }

                Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1BD0));
            }
        }

        internal bool HasContent
        {
            get
            {
                bool c = EnsureValid();
                if (ContentBytes != null)
                {
                    return ContentBytes.Length > BlobDataReader.ReadInt32(0x1BD4);
                }

                return BlobDataReader.ReadInt32(0x1BD8) != 0;
            }
        }

        public FeatureFlags Kind
        {
            get
            {
                bool c = EnsureValid();
                return ContentTypeValue;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                ContentTypeValue = value;
                if (ContentTypeValue != FeatureFlags.None)
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1BDC));
                }
                else
                {
                    Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1BE0));
                }
            }
        }

        public bool IsNoKind
        {
            get
            {
                bool c = EnsureValid();
                return ((int)ContentTypeValue == BlobDataReader.ReadInt32(0x1BE4) ? 1 : 0) == BlobDataReader.ReadInt32(0x1BE8);
            }
        }

        public System.DateTime CreatedAt
        {
            get
            {
                bool c = EnsureValid();
                return CreatedAtValue;
            }
        }

        public long CreatedFileTime
        {
            get
            {
                bool c = EnsureValid();
                if (DateComparison.AreEqual(CreatedAtValue, System.DateTime.MinValue))
                {
                    return BlobDataReader.ReadInt32(0x1BEC);
                }

                return FileTimeConverter.ToFileTime(ref CreatedAtValue);
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                CreatedAtValue = DateNormalizer.FromFileTime(value);
            }
        }

        public System.DateTime ModifiedAt
        {
            get
            {
                bool c = EnsureValid();
                return ModifiedAtValue;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw InstanceHolder136.Create(BlobStringReader.ReadString(0x8186));
                }

                ModifiedAtValue = value;
                if (StateHolder034.AreDifferent(ModifiedAtValue, System.DateTime.MaxValue))
                {
                    Flags = (RecordFlags)((uint)Flags | BlobDataReader.ReadInt32(0x1BF0));
                }
                else
                {
                    Flags = (RecordFlags)((uint)Flags & BlobDataReader.ReadInt32(0x1BF4));
                }
            }
        }
    }
}
