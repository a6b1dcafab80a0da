/*
 * Sends activation, token, renewal, status and license queries through RunQuery and reads each
 * answer out of a CDATA section with ParseCDataSection. Each query is built from two parallel
 * arrays: field names, and the values sent under them. A successful activation or renewal stores
 * the answer in ActivationToken. Failures are added to ErrorLog and turned into a false, null or
 * default return instead of being thrown. The file also wraps text/byte conversion helpers, splits
 * a separated key/value string into a Hashtable, and tests bits of Flags to decide whether Header
 * handles monitoring.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace App
{
    internal sealed partial class ActivationClient
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool TryActivate(string value, string name)
        {
            // A null value throws, but a null name is replaced by an empty string so that it can
            // still be quoted and sent.
            if (value == null)
                throw new ArgumentNullException(BlobStringReader.ReadString(36068));

            if (name == null)
                name = string.Empty;

            try
            {
                // fields[i] is the name under which values[i] is sent, so the two arrays must keep
                // the same length and order.
                string[] fields = new string[4];
                fields[0] = BlobStringReader.ReadString(36068);
                fields[1] = BlobStringReader.ReadString(35024);
                fields[2] = BlobStringReader.ReadString(34874);
                fields[3] = BlobStringReader.ReadString(34909);

                string[] values = new string[4];
                // Caller-supplied strings go through QuoteValue, while GetCurrentOffer and
                // ClientToken are passed in unchanged.
                values[0] = QuoteValue(value);
                values[1] = QuoteValue(name);
                values[2] = GetCurrentOffer();
                values[3] = ClientToken;

                string results = RunQuery(BlobStringReader.ReadString(36091), fields, values);
                results = ParseCDataSection(results);
                // Only a non-empty parsed answer counts as success; a null or empty answer falls
                // through to false and leaves ActivationToken as it was.
                if (results != null && results.Length > 0)
                {
                    ActivationToken = results;
                    return true;
                }

            }
            catch (Exception e)
            {
                // Any exception from building, running or parsing the query is logged under the
                // entry state read here and reported as false.
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10108), e);
            }
            return false;
        }


        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string RequestToken(string v)
        {
            if (v == null)
            {
                throw new ArgumentNullException(BlobStringReader.ReadString(36068));
            }
            // Unlike TryActivate, the answer is not stored; the parsed text is returned as is, and
            // it may be null or empty.
            string results = null;

            try
            {
                string[] fields = new string[2];
                fields[0] = BlobStringReader.ReadString(36068);
                fields[1] = BlobStringReader.ReadString(34909);

                string[] values = new string[2];
                values[0] = QuoteValue(v);
                values[1] = ClientToken;

                string resultsXml = RunQuery(BlobStringReader.ReadString(36134), fields, values);
                results = ParseCDataSection(resultsXml);
                
            }
            catch (Exception e)
            {
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10136), e);
                // After logging, null is returned, so a caller cannot tell a failed call from an
                // empty answer.
                return null;
            }
            return results;
        }
        
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool TryRenew(string name)
        {
            // Follows the same shape as TryActivate, but it sends the stored EntryName rather than
            // a caller value, under a different first field name, and replaces ActivationToken on
            // success.
            if (name == null)
                name = string.Empty;

            try
            {
                string[] fields = new string[4];
                fields[0] = BlobStringReader.ReadString(34851);
                fields[1] = BlobStringReader.ReadString(35024);
                fields[2] = BlobStringReader.ReadString(34874);
                fields[3] = BlobStringReader.ReadString(34909);

                string[] values = new string[4];
                values[0] = QuoteValue(EntryName);
                values[1] = QuoteValue(name);
                values[2] = GetCurrentOffer();
                values[3] = ClientToken;

                string results = RunQuery(BlobStringReader.ReadString(36175), fields, values);
                results = ParseCDataSection(results);
                if (results != null && results.Length > 0)
                {
                    ActivationToken = results;
                    return true;
                }

            }
            catch (Exception e)
            {
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10192), e);
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string BytesToText(byte[] data)
        {
            // Delegates to InstanceHolder065; EncodeText and GetStatusCode use the same call to
            // turn bytes into text.
            return InstanceHolder065.GetText(data);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public byte[] TextToBytes(string text)
        {
            // Delegates to Base64Decoder, the same decoder that DecodeText uses first.
            return Base64Decoder.Decode(text);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string ToBase64(byte[] data)
        {
            // Delegates to ProcessorTypeFactory; FromBase64 below is its counterpart.
            return ProcessorTypeFactory.ToText(data);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public byte[] FromBase64(string text)
        {
            return ProcessorTypeFactory.ToBytes(text);
        }

        public string DecodeText(string encodedString)
        {
            // Decodes with Base64Decoder and then converts the bytes with
            // ProcessorTypeFactory.ToText. Any exception is swallowed, so bad input gives null.
            string results = null;
            try
            {
                byte[] plainBytes = Base64Decoder.Decode(encodedString);
                if (plainBytes != null)
                {
                    results = ProcessorTypeFactory.ToText(plainBytes);
                }
            }
            catch { }
            return results;
        }

        public string EncodeText(string cleanString)
        {
            // The reverse pairing: ProcessorTypeFactory.ToBytes, then InstanceHolder065.GetText. A
            // null byte result or any exception gives null.
            string results = null;
            try
            {
                byte[] bytes = ProcessorTypeFactory.ToBytes(cleanString);
                if (bytes != null)
                {
                    results = InstanceHolder065.GetText(bytes);
                }
            }
            catch { }

            return results;
        }

        [ComVisible(false)]
        public Hashtable GetParameters(string separator)
        {
            // The result of Initialize is ignored, and the parameters are always parsed from Name.
            bool success = Initialize();
            return ParseParameters(Name, separator);
        }

        public static Hashtable ParseParameters(string text, string separator)
        {
            Hashtable settings;
            string[] nodes;
            string node;
            int index;
            string key;
            string value;

            try
            {
                settings = new Hashtable();

                // Null or empty text gives an empty table rather than null.
                if (ProcessorTypeFactory.IsNullOrEmpty(text))
                {
                    return settings;
                }

                nodes = ProcessorTypeFactory.Split(text, new string[] { separator });

                foreach (string tmpNode in nodes)
                {
                    node = tmpNode;
                    // Each node is split at the first occurrence of the delimiter character read
                    // here. The key is the text before it and the value is everything after, so a
                    // node "k?v?w", where ? stands for the delimiter, gives key "k" and value
                    // "v?w". Nodes with no delimiter are skipped.
                    index = node.IndexOf((char)BlobDataReader.ReadInt32(10208));
                    if (index >= 0)
                    {
                        key = node.Substring(0, index);
                        value = node.Substring(index + 1);
                        // Hashtable.Add throws on a repeated key. The catch below then makes the
                        // whole parse return null, so one duplicate loses every parameter.
                        settings.Add(key, value);
                    }
                }

                return settings;
            }
            catch
            {

            }
            
            return null;
        }

        public void EnsureMonitored()
        {
            bool success = Initialize();
            // Masks Flags with one stored value and compares the result with another.
            // Header.Monitor runs only when the masked bits differ from the comparison value;
            // otherwise nothing happens.
            if (((int)Flags & BlobDataReader.ReadInt32(10228)) != BlobDataReader.ReadInt32(10232))
            {
                Header.Monitor();
            }
        }

        public bool IsMonitored()
        {
            bool success = Initialize();
            if (((int)Flags & BlobDataReader.ReadInt32(10236)) != BlobDataReader.ReadInt32(10240))
            {
                return Header.IsMonitored;
            }
            // When the bits match, the answer is a stored constant converted to bool, not Header's
            // state.
            return BlobDataReader.ReadInt32(10244) != 0;
        }

        public bool CheckStatus()
        {
            // This default is returned when the query fails, the answer is empty, or bool.Parse
            // throws on text that is not "True" or "False" (ignoring case).
            bool result = BlobDataReader.ReadInt32(10248) != 0;
            try
            {
                string[] fields = new string[2];
                fields[0] = BlobStringReader.ReadString(34851);
                fields[1] = BlobStringReader.ReadString(34909);

                string[] values = new string[2];
                values[0] = QuoteValue(EntryName);
                values[1] = ClientToken;

                string results = RunQuery(BlobStringReader.ReadString(36200), fields, values);
                if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                {
                    results = ParseCDataSection(results);
                    if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                    {
                        result = bool.Parse(results);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10276), e);
            }
            return result;
        }

        public int GetStatusCode()
        {
            int result = BlobDataReader.ReadInt32(10280);
            try
            {
                string[] fields = new string[3];
                fields[0] = BlobStringReader.ReadString(34851);
                fields[1] = BlobStringReader.ReadString(34874);
                fields[2] = BlobStringReader.ReadString(34909);

                string[] values = new string[3];
                // Identifies the entry by EntryName and Edition joined with a stored separator and
                // then quoted. The machine key bytes are turned into text with InstanceHolder065.
                values[0] = QuoteValue(string.Concat(EntryName, BlobStringReader.ReadString(34593), Edition));
                values[1] = InstanceHolder065.GetText(GetMachineKey());
                values[2] = ClientToken;

                string results = RunQuery(BlobStringReader.ReadString(36235), fields, values);
                if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                {
                    results = ParseCDataSection(results);
                    if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                    {
                        // int.Parse throws on non-numeric or out-of-range text; the catch logs the
                        // error and the default above is kept.
                        result = int.Parse(results);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10316), e);
            }
            return result;
        }

        public bool VerifyLicense()
        {
            bool result = BlobDataReader.ReadInt32(10320) != 0;
            try
            {
                // Sends the same three fields as GetStatusCode to a different query and parses the
                // answer as a bool, keeping the stored default on any failure.
                string[] fields = new string[3];
                fields[0] = BlobStringReader.ReadString(34851);
                fields[1] = BlobStringReader.ReadString(34874);
                fields[2] = BlobStringReader.ReadString(34909);

                string[] values = new string[3];
                values[0] = QuoteValue(string.Concat(EntryName, BlobStringReader.ReadString(34593), Edition));
                values[1] = InstanceHolder065.GetText(GetMachineKey());
                values[2] = ClientToken;

                string results = RunQuery(BlobStringReader.ReadString(36286), fields, values);
                if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                {
                    results = ParseCDataSection(results);
                    if (!ProcessorTypeFactory.IsNullOrEmpty(results))
                    {
                        result = bool.Parse(results);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Add((EntryState)BlobDataReader.ReadInt32(10356), e);
            }
            return result;
        }
    }
}
