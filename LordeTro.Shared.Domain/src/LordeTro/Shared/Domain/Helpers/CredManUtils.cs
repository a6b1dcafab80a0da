using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Text;

namespace LordeTro.Shared.Domain.Helpers
{
    public sealed class CredManUtils
    {
        private static readonly byte[] EncryptionKey;

        /// <summary> The credential types. </summary>
        internal enum CredentialType : uint
        {
            /// <summary> The generic credential type. </summary>
            Generic = 1,
            /// <summary> The domain password credential type. </summary>
            DomainPassword = 2,
            /// <summary> The domain certificate credential type. </summary>
            DomainCertificate = 3,
            /// <summary> The domain visible password credential type. </summary>
            DomainVisiblePassword = 4,
            /// <summary> The generic certificate credential type. </summary>
            GenericCertificate = 5,
            /// <summary> The domain extended credential type. </summary>
            DomainExtended = 6,
            /// <summary> The maximum credential type. </summary>
            Maximum = 7,
            /// <summary> The maximum defined credential type. </summary>
            MaximumEx = (Maximum + 1000)
        }

        /// <summary> The credential persistence types. </summary>
        internal enum CredentialPersist : uint
        {
            /// <summary> The session credential persistence type. </summary>
            Session = 1,
            /// <summary>
            /// The local machine credential persistence type and the credential should be persisted to disk
            /// and made available to all sessions on this machine.
            /// </summary>
            LocalMachine = 2,
            /// <summary>
            /// The enterprise credential persistence type and the credential should be persisted
            /// to disk and made available to all sessions on this machine and any other machine in this domain.
            /// </summary>
            Enterprise = 3
        }

        /// <summary> A credential. </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NativeCredential
        {
            /// <summary> Currently must be zero. </summary>
            public uint Flags;
            /// <summary> A <see cref="T:CredManUtils.CredentialType"/> indicating the credential type. </summary>
            public CredManUtils.CredentialType CredentialType;
            /// <summary> The name of the target. </summary>
            public IntPtr TargetName;
            /// <summary> A user-supplied comment. </summary>
            public IntPtr Comment;
            /// <summary> The time the credential was last written. </summary>
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
            /// <summary> The size of the credential blob. </summary>
            public uint CredentialBlobSize;
            /// <summary> The blob of sensitive credential data. </summary>
            public IntPtr CredentialBlob;
            /// <summary> A <see cref="T:CredManUtils.CredentialPersist"/> indicating the persistence of the credential. </summary>
            public uint Persist;
            /// <summary> The number of attributes. </summary>
            public uint AttributeCount;
            /// <summary> Specifies whether there are Credential attributes and whether they need to be saved. </summary>
            public IntPtr Attributes;
            /// <summary> An alias for the credential target name. </summary>
            public IntPtr TargetAlias;
            /// <summary> The user name of the account used to connect to target. This member MAY make use of format names. </summary>
            public IntPtr UserName;

            internal static CredManUtils.NativeCredential FromCredential(CredManUtils.Credential credential)
            {
                return new CredManUtils.NativeCredential
                {
                    AttributeCount = 0U,
                    Attributes = IntPtr.Zero,
                    Comment = IntPtr.Zero,
                    TargetAlias = IntPtr.Zero,
                    CredentialType = CredManUtils.CredentialType.Generic,
                    Persist = (uint)CredManUtils.CredentialPersist.LocalMachine,
                    CredentialBlobSize = credential.CredentialBlobSize,
                    TargetName = Marshal.StringToCoTaskMemUni(credential.TargetName),
                    CredentialBlob= Marshal.StringToCoTaskMemUni(credential.CredentialBlob),
                    UserName = Marshal.StringToCoTaskMemUni(credential.UserName)
                };
            }
        }

        /// <summary> A safe handle for credential management duties. </summary>
        /// <remarks> 2016/6/8. </remarks>
        /// <seealso
        ///     cref="T:System.Runtime.InteropServices.CriticalHandle"/>
        private sealed class CredentialHandle : CriticalHandleZeroOrMinusOneIsInvalid
        {
            /// <summary> Initializes a new instance of the <see cref="CredentialHandle"/> class.
            /// </summary>
            /// <remarks> 2016/6/8. </remarks>
            /// <param name="credentialPtr"> [in,out] The pointer to the credential. </param>
            internal CredentialHandle(IntPtr credentialPtr)
            {
                base.SetHandle(credentialPtr);
            }

            /// <summary> Converts this <see cref="CredentialHandle"/> to a credential. </summary>
            /// <remarks> 2016/6/8. </remarks>
            /// <exception cref="AccessViolationException"> Thrown when the requested operation is invalid. </exception>
            /// <returns> Credential as a CredManUtils.Credential. </returns>
            internal Credential GetCredential()
            {
                if (!this.IsInvalid)
                {
                    // 获取封送类型 (CredManUtils.NativeCredential) 
                    // 描述的非托管对象（从平台调用中增加了一个引用计数或被传递为
                    // [in] 参数的对象除外）的成员并将其复制到新分配的托管对象中。
                    // 返回一个表示已分配的托管对象的对象。
                    CredManUtils.NativeCredential nativeCredential = (CredManUtils.NativeCredential)Marshal.PtrToStructure(handle, typeof(CredManUtils.NativeCredential));
                    return new CredManUtils.Credential
                    {
                        CredentialBlobSize = nativeCredential.CredentialBlobSize,
                        CredentialBlob = Marshal.PtrToStringUni(nativeCredential.CredentialBlob, (int)nativeCredential.CredentialBlobSize / 2),
                        UserName = Marshal.PtrToStringUni(nativeCredential.UserName),
                        TargetName = Marshal.PtrToStringUni(nativeCredential.TargetName),
                        TargetAlias = Marshal.PtrToStringUni(nativeCredential.TargetAlias),
                        CredentialType = nativeCredential.CredentialType,
                        Flags = nativeCredential.Flags,
                        Persist = (CredManUtils.CredentialPersist)nativeCredential.Persist
                    };
                }
                throw new AccessViolationException("Invalid handle detected.");
            }

            /// <summary> When overridden in a derived class, executes the code required to free the handle.
            /// </summary>
            /// <remarks> 2016/6/8. </remarks>
            /// <returns> true if the handle is released successfully; otherwise, in the event of a catastrophic
            /// failure, false. In this case, it generates a releaseHandleFailed MDA Managed Debugging
            /// Assistant. The return value is typically ignored. </returns>
            protected override bool ReleaseHandle()
            {
                if (this.IsInvalid)
                {
                    return true;
                }
                else
                {
                    bool freed = CredManUtils.CredFree(handle);
                    base.SetHandleAsInvalid();
                    return freed;
                }
            }
        }

        /// <summary> A credential in managed form. </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct Credential
        {
            public uint Flags;
            public CredManUtils.CredentialType CredentialType;
            public string TargetName;
            public string Comment;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
            public uint CredentialBlobSize;
            public string CredentialBlob;
            public CredManUtils.CredentialPersist Persist;
            public uint AttributeCount;
            public IntPtr Attributes;
            public string TargetAlias;
            public string UserName;
        }

        /// <summary>
        /// 在 AdvAPI32.DLL 中定义。将一组凭据从当前用户的用户配置文件中检索为一个字符串。
        /// </summary>
        /// <param name="targetName"> Name of the target. </param>
        /// <param name="type"> The type. </param>
        /// <param name="flags"> The flags. </param>
        /// <param name="credentialPtr"> [in,out] The cred memory. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        [DllImport("Advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredRead(
          string targetName,
          CredManUtils.CredentialType type,
          int flags,
          out IntPtr credentialPtr);

        /// <summary>
        /// 在 AdvAPI32.DLL 中定义。从当前用户的用户配置文件中创建、更新或删除指定的凭据。
        /// </summary>
        /// <param name="credential"> 对管理证书凭据 </param>
        /// <param name="flags"> 标识 </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        [DllImport("Advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredWrite([In] ref CredManUtils.NativeCredential credential, [In] uint flags);

        /// <summary>
        /// 删除用户配置文件中与指定目标相关联的凭据。
        /// </summary>
        /// <param name="targetName"> Name of the target. </param>
        /// <param name="type"> The type. </param>
        /// <param name="flags"> The flags. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        [DllImport("Advapi32.dll", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredDelete(
          [In] string targetName,
          [In] CredManUtils.CredentialType type,
          [In] uint flags);

        /// <summary>
        /// 在 AdvAPI32.DLL 中定义。释放使用从凭据管理器 API 函数返回的凭据结构的单个内存块。
        /// </summary>
        /// <param name="buffer"> [in,out] The buffer. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        [DllImport("Advapi32.dll", EntryPoint = "CredFree", SetLastError = true)]
        private static extern bool CredFree([In] IntPtr buffer);

        /// <summary> Creates a cred. </summary>
        /// <param name="targetName"> The name of the target (name, domain, server name, etc.). </param>
        /// <param name="userName"> The new credential's username. </param>
        /// <param name="password"> The new credential's password. </param>
        public static void WriteCred(string targetName, string userName, string password)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(password);

            if (bytes.Length > 512 * 2) //blobSizeMax
            {
                throw new ArgumentOutOfRangeException("The password has exceeded 512 bytes.");
            }

            CredManUtils.NativeCredential nativeCredential = CredManUtils.NativeCredential.FromCredential(new CredManUtils.Credential
            {
                TargetName = targetName,
                CredentialBlob = password,
                CredentialBlobSize = (uint)Encoding.Unicode.GetByteCount(password),
                AttributeCount = 0U,
                Attributes = IntPtr.Zero,
                Comment = null,
                TargetAlias = null,
                CredentialType = CredManUtils.CredentialType.Generic,
                Persist = CredManUtils.CredentialPersist.LocalMachine,
                UserName = userName
            });
            if (!CredManUtils.CredWrite(ref nativeCredential, 0U))
            {
                int lastError = Marshal.GetLastWin32Error();
                throw new System.ComponentModel.Win32Exception("CredWrite failed with the error code " + lastError + ".");
            }
        }

        /// <summary> Reads a cred. </summary>
        /// <param name="targetName"> The name of the credential to read. </param>
        /// <returns> The credential. </returns>
        public static string ReadCred(string targetName)
        {
            IntPtr credentialPtr;
            string result = null;
            bool bRead = CredManUtils.CredRead(targetName, CredManUtils.CredentialType.Generic, 0, out credentialPtr);
            int errCode = Marshal.GetLastWin32Error();
            if (bRead)
            {
                // 防止出现异常时，不能释放非托管资源
                using (CredManUtils.CredentialHandle safeCredHandle = new CredManUtils.CredentialHandle(credentialPtr))
                {
                    result = safeCredHandle.GetCredential().CredentialBlob;
                }
            }
            else
            {
                throw new System.ComponentModel.Win32Exception(string.Format("", errCode));
            }
            return result;
        }

        /// <summary> Deletes a cred. </summary>
        /// <param name="targetName"> The name of the credential to delete. </param>
        public static void DeleteCred(string targetName)
        {
            // 内存中删除指定的凭据。
            bool bResult = CredManUtils.CredDelete(targetName, CredManUtils.CredentialType.Generic, 0U);
            int lastErrCode = Marshal.GetLastWin32Error();
            if (!bResult)
            {
                throw new System.ComponentModel.Win32Exception("The credential failed to be deleted.\nThe error code is " + lastErrCode + ".");
            }
        }

        /// <summary> 加密字符串。 </summary>
        /// <remarks> 2016/6/7. </remarks>
        /// <exception cref="ArgumentNullException"> Thrown when an Argument-Null error condition occurs. </exception>
        /// <param name="inString"> The in string. </param>
        /// <returns> A string. </returns>
        public static string EncryptString(string inString)
        {
            // 创建新的 AES 对象。
            AesCryptoServiceProvider aesEncryption = new AesCryptoServiceProvider();
            // 设置密钥以用于对称算法。
            aesEncryption.Key = CredManUtils.EncryptionKey;
            // 设置要用于对称算法的初始化向量(IV)。
            aesEncryption.IV = CredManUtils.EncryptionKey;

            // UTF-8 编码。
            Encoding utf8 = Encoding.UTF8;

            // 编码指定字符串中的所有字符。
            byte[] baString = utf8.GetBytes(inString);

            // 创建密钥和初始化向量的AES加密程序。
            ICryptoTransform encryptor = aesEncryption.CreateEncryptor(aesEncryption.Key, aesEncryption.IV);

            // 使用指定的加密程序实例和数组，对字节数组进行转换。
            byte[] bOut = encryptor.TransformFinalBlock(baString, 0, baString.Length);

            // 将Base64数字积数组转换为字符串表达形式的等效字符串。
            return System.Convert.ToBase64String(bOut);
        }

        /// <summary> Decrypt string. </summary>
        /// <remarks> 2016/6/7. </remarks>
        /// <param name="encryptedText"> The encrypted text. </param>
        /// <returns> A string. </returns>
        public static string DecryptString(string encryptedText)
        {
            // 将8个二进制数字的特定字符串转换为等价的单个字节数组。
            byte[] baString = System.Convert.FromBase64String(encryptedText);

            // 创建新的 AES 对象。
            AesCryptoServiceProvider aesEncryption = new AesCryptoServiceProvider();
            aesEncryption.Key = EncryptionKey;
            aesEncryption.IV = EncryptionKey;

            // 创建 AES 解密程序。
            ICryptoTransform decryptor = aesEncryption.CreateDecryptor();

            // 使用指定的解密程序实例和数组，对字节数组进行转换。
            byte[] bOut = decryptor.TransformFinalBlock(baString, 0, baString.Length);

            // 将字节数组转换为字符串并返回。
            return System.Text.Encoding.UTF8.GetString(bOut);
        }
    }
}
