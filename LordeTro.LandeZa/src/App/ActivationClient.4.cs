/*
 * Holds an expiry time and key bytes for an activation record, with getters that call EnsureLoaded
 * first and setters that throw NotSupportedException while IsInitialized is false. Setting Expiry
 * or Key also sets or clears bits in NameFlagsValue, and IsPersistent and HasKey are read back by
 * masking those same flags with values from BlobDataReader. WaitForExpiry polls IsExpired and
 * sleeps on releaseSignal between checks; on expiry it runs ReleaseWait, ResetState and OnChanged
 * in that order. VerifyKey compares KeyBytes with the bytes that ComputeKey returns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel.Channels;

namespace App
{
    internal sealed partial class ActivationClient
    {
        /// <summary>
        /// Loops until the record expires or releaseSignal is set. Any exception in an iteration is
        /// swallowed and the loop goes round again, so the method leaves only through one of the
        /// two break statements.
        /// </summary>
        private void WaitForExpiry()
        {
            while (true)
            {
                try
                {
                    int timeToSleepPerLoopInMilliseconds = BlobDataReader.ReadInt32(10908);
                    // The wait per iteration is the product of two blob values.
                    timeToSleepPerLoopInMilliseconds *= BlobDataReader.ReadInt32(10912);
                    if (IsExpired())
                    {
                        // The expiry steps run in a fixed order: release waiters, reset state,
                        // then raise the change notification. The loop ends afterwards.
                        this.ReleaseWait(BlobDataReader.ReadInt32(10916) != 0);
                        this.ResetState();
                        this.OnChanged();
                        break;
                    }
                    else
                    {
                        // Caps the wait at the time left, so the loop wakes close to the expiry
                        // moment. For example, with a per-loop wait of 5000 ms and 1200 ms
                        // remaining, it waits 1200 ms.
                        TimeSpan ts = this.expiryTime - DateTime.Now;
                        if (ts.TotalMilliseconds < timeToSleepPerLoopInMilliseconds)
                        {
                            timeToSleepPerLoopInMilliseconds = (int)ts.TotalMilliseconds;
                        }

                        // A signalled releaseSignal ends the loop without running the expiry
                        // steps. The second argument is WaitOne's exitContext flag, taken from the
                        // blob.
                        if (this.releaseSignal.WaitOne(timeToSleepPerLoopInMilliseconds, BlobDataReader.ReadInt32(10920) != 0))
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public DateTime Expiry
        {
            get
            {
                
                    this.EnsureLoaded();
                

                return expiryTime;
            }
           
            set
            {
                // Writes are refused until the instance is initialized, so a value can't be set on
                // a record that isn't ready.
                if(!IsInitialized){

                    throw new NotSupportedException(BlobStringReader.ReadString(33158));
                }
                

            
                
                this.expiryTime = value;
                // Any value below DateTime.MaxValue ORs one blob mask into NameFlagsValue.
                // DateTime.MaxValue instead ANDs with a second mask, so the flag state depends on
                // whether the expiry is finite.
                if (this.expiryTime < DateTime.MaxValue)
                {
                    NameFlagsValue = (LicenseState)((int)NameFlagsValue | BlobDataReader.ReadInt32(10924));
                }
                else
                {
                    NameFlagsValue = (LicenseState)((int)NameFlagsValue & BlobDataReader.ReadInt32(10928));
                }
            }
        }

        public Boolean IsPersistent
        {
            get
            {
                
                    this.EnsureLoaded();
                

                // The masked flags are compared with one blob value, the result is turned into 1
                // or 0, and that is compared with a third blob value.
                return (((int)NameFlagsValue & BlobDataReader.ReadInt32(10932)) == BlobDataReader.ReadInt32(10936) ? 1 : 0) == BlobDataReader.ReadInt32(10940);
            }
            
        }
        /// <summary>
        /// Goes through the Expiry getter, so it also triggers EnsureLoaded. The comparison uses
        /// local time from DateTime.Now.
        /// </summary>
        internal Boolean IsExpired()
        {
            return Expiry < DateTime.Now;
        }


        public byte[] Key
        {
            get
            {
                
                    this.EnsureLoaded();
                

                return KeyBytes;
            }
            
            set
            {
                if(!IsInitialized){

                    throw new NotSupportedException(BlobStringReader.ReadString(33158));
                }
               

            
                
                // A null or empty array both count as no key: KeyBytes becomes null and the flag
                // is masked off. Otherwise the caller's array reference is stored, not a copy.
                if (value != null && value.Length != 0)
                {
                    this.KeyBytes = value;
                    NameFlagsValue = (LicenseState)((int)NameFlagsValue | BlobDataReader.ReadInt32(10948));
                }
                else
                {
                    this.KeyBytes = null;
                    NameFlagsValue = (LicenseState)((int)NameFlagsValue & BlobDataReader.ReadInt32(10944));
                }
            }
        }

        public string KeyText
        {
            get
            {
                
                    this.EnsureLoaded();
                

                // Returns an empty string rather than null when there is no key.
                if (this.HasKey)
                {
                    return Convert.ToBase64String(KeyBytes);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if(!IsInitialized){

                    throw new NotSupportedException(BlobStringReader.ReadString(33158));
                }
                
                
                // Null or empty text leaves the current key untouched, unlike setting Key to null,
                // which clears it. Text that isn't valid Base64 makes FromBase64String throw
                // FormatException to the caller.
                if (value == null || value.Length == 0)
                {
                    return;
                }

                byte[] readyToEncryptBytes = Convert.FromBase64String(value);

                this.Key = readyToEncryptBytes;
            }
        }

        public Boolean HasKey
        {
            get
            {
                
                    this.EnsureLoaded();
                

                return (((int)NameFlagsValue & BlobDataReader.ReadInt32(10952)) == BlobDataReader.ReadInt32(10956) ? 1 : 0) == BlobDataReader.ReadInt32(10960);
            }
            
        }

        /// <summary>
        /// Returns a blob-derived boolean at each exit: length mismatch, byte mismatch, full match,
        /// or any exception, including a null KeyBytes.
        /// </summary>
        public bool VerifyKey()
        {
            byte[] newContent;
            try
            {
                newContent = this.ComputeKey();
                if (KeyBytes.Length != newContent.Length)
                {
                    return BlobDataReader.ReadInt32(10964) != 0;
                }

                // The start index and the step come from the blob, so which bytes get compared
                // depends on those values.
                for (int siteIndex = BlobDataReader.ReadInt32(10968); siteIndex < KeyBytes.Length; siteIndex = siteIndex + BlobDataReader.ReadInt32(10976))
                {
                    if (newContent[siteIndex] != KeyBytes[siteIndex])
                    {
                        return BlobDataReader.ReadInt32(10972) != 0;
                    }
                }
                return BlobDataReader.ReadInt32(10980) != 0;
            }
            catch (Exception)
            {
                return BlobDataReader.ReadInt32(10984) != 0;
            }
        }
}}
