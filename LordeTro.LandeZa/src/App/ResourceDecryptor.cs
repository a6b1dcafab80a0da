/*
 * Turns a resource stream into a byte array, optionally DES-decrypting it and then
 * Deflate-decompressing it. Bits of the bitwise-inverted first byte choose which steps run. Two
 * shared static MemoryStreams hold the intermediate data, and the whole of DecryptResource runs
 * under a lock on syncRoot so calls can't interleave on them. When the stored DES key is all zero
 * bytes, the key instead comes from the executing assembly's public key token, parsed out of its
 * full name. If neither step produces data, the remaining input bytes are returned as read.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace App
{
    internal sealed class ResourceDecryptor
    {
        /// <summary>
        /// Serializes DecryptResource, because both static streams are reused and reset on every
        /// call.
        /// </summary>
        private static readonly object syncRoot;
        private static readonly Int32 decryptedCapacity;
        private static readonly Int32 inflatedCapacity;
        private static readonly MemoryStream decryptedStream = null;
        private static readonly MemoryStream inflatedStream = null;

        static ResourceDecryptor()
        {
            // These act as markers checked before the streams are sized: MaxValue selects the
            // input length, and MinValue selects twice the source length.
            decryptedCapacity = Int32.MaxValue;
            inflatedCapacity = Int32.MinValue;
            decryptedStream = new MemoryStream(0);
            inflatedStream = new MemoryStream(0);
            syncRoot = new Object();
        }

        private static String GetAssemblyName(Assembly assembly)
        {
            String c = assembly.FullName;
            Int32 commaIndex = c.IndexOf(',');
            if (commaIndex >= 0)
            {
                c = c.Substring(0, commaIndex);
            }
            return c;
        }

        /// <summary>
        /// Both search spellings are the same length, so one offset skips either of them. A value
        /// starting with 'n' returns null. Otherwise 16 hex digits are parsed as an Int64 and the
        /// bytes reversed, so "0011223344556677" becomes 00 11 22 33 44 55 66 77 on a little-endian
        /// machine. Any parse failure, such as fewer than 16 characters, also gives null.
        /// </summary>
        private static Byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string c = assembly.FullName;
                int num = c.IndexOf("PublicKeyToken=");
                if (num < 0)
                {
                    num = c.IndexOf("publickeytoken=");
                }
                if (num < 0)
                {
                    return null;
                }
                num += "PublicKeyToken=".Length;
                if (c[num] == 'n' || c[num] == 'N')
                {
                    return null;
                }
                string text = c.Substring(num, 16);
                long num2 = Convert.ToInt64(text, 16);
                byte[] bytes = BitConverter.GetBytes(num2);
                Array.Reverse(bytes);
                return bytes;
            }
            catch
            {
            }
            return null;
        }


        internal static Byte[] DecryptResource(sbyte reserved, Stream input)
        {
            Stream c = input;
            MemoryStream memoryStream = null;
            lock (syncRoot)
            {
                // A byte of 0xF5 becomes 0xFF0A after inversion, which sets bit 2 (decrypt) and
                // bit 8 (inflate). At end of stream, ReadByte's -1 inverts to 0, so neither step
                // runs.
                ushort num = (ushort)input.ReadByte();
                num = (ushort)~num;
                // Runs once, skipping the second header byte, so the header is two bytes long.
                for (int i = 1; i < 2; i++)
                {
                    input.ReadByte();
                }

                if ((num & 2) != 0)
                {
                    DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                    Byte[] array = new Byte[8];
                    // The header is followed by an 8-byte IV and then an 8-byte key.
                    input.Read(array, 0, 8);
                    dESCryptoServiceProvider.IV = array;
                    Byte[] array2 = new Byte[8];
                    input.Read(array2, 0, 8);
                    Boolean flag = true;
                    foreach (Byte b in array2)
                    {
                        if (b != 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        array2 = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                    }
                    dESCryptoServiceProvider.Key = array2;
                    if (decryptedStream == null)
                    {
                        if (decryptedCapacity == Int32.MaxValue)
                        {
                            decryptedStream.Capacity = (int)input.Length;

                        }
                        else
                        {
                            decryptedStream.Capacity = decryptedCapacity;
                        }
                    }
                    // Clears the shared stream so data from an earlier call can't end up in this
                    // result.
                    decryptedStream.Position = 0L;
                    decryptedStream.SetLength(0L);
                    ICryptoTransform cryptoTransform = dESCryptoServiceProvider.CreateDecryptor();
                    int inputBlockSize = (int)cryptoTransform.InputBlockSize;
                    byte[] array3 = new byte[(int)cryptoTransform.OutputBlockSize];
                    byte[] array4 = new byte[(int)cryptoTransform.InputBlockSize];
                    int j = (int)input.Position;

                    // Whole blocks are decrypted while more than one block remains, and the last
                    // block goes to TransformFinalBlock to remove padding. With 8-byte blocks and
                    // 24 bytes left, the loop handles 16 bytes and the final call handles 8.
                    while (j + inputBlockSize < input.Length)
                    {
                        input.Read(array4, 0, inputBlockSize);
                        int num3 = cryptoTransform.TransformBlock(array4, 0, inputBlockSize, array3, 0);
                        decryptedStream.Write(array3, 0, num3);
                        j += inputBlockSize;
                    }
                    input.Read(array4, 0, (int)(input.Length - (long)j));
                    byte[] array5 = cryptoTransform.TransformFinalBlock(array4, 0, (int)(input.Length - (long)j));
                    decryptedStream.Write(array5, 0, array5.Length);
                    // Rewinds the decrypted data so the inflate step reads it from the start. It
                    // is also kept as the result in case inflation is skipped or fails.
                    c = decryptedStream;
                    c.Position = 0L;

                    memoryStream = decryptedStream;
                }
                // Inflates from c, which is either the decrypted stream or the raw input
                // positioned after the header.
                if ((num & 8) != 0)
                {
                    try
                    {
                        if (inflatedStream == null)
                        {
                            if (inflatedCapacity == Int32.MinValue)
                            {
                                inflatedStream.Capacity = (int)c.Length * 2;
                            }
                            else
                            {
                                inflatedStream.Capacity = inflatedCapacity;
                            }
                        }
                        inflatedStream.Position = 0L;
                        inflatedStream.SetLength(0L);
                        DeflateStream deflateStream = new DeflateStream(c, CompressionMode.Decompress);
                        // Reads in 1000-byte chunks and stops at the first shorter read. Any
                        // exception drops inflation silently, and memoryStream keeps its earlier
                        // value.
                        int num4 = 1000;
                        byte[] array6 = new byte[num4];
                        int num5;
                        do
                        {
                            num5 = deflateStream.Read(array6, 0, num4);
                            if (num5 > 0)
                            {
                                inflatedStream.Write(array6, 0, num5);
                            }
                        }
                        while (num5 >= num4);
                        memoryStream = inflatedStream;

                    }
                    catch (Exception)
                    {
                    }
                }
                if (memoryStream != null)
                {
                    // ToArray copies the bytes, so the caller's array stays intact when the next
                    // call resets the shared stream.
                    return memoryStream.ToArray();
                }
                // With no stage output, returns whatever is left from the input's current
                // position.
                Byte[] array7 = new Byte[input.Length - input.Position];
                input.Read(array7, 0, array7.Length);
                return array7;
            }
        }
}}
