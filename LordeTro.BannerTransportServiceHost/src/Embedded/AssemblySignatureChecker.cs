/*
 * Checks that the running assembly carries a valid strong-name signature, and throws with the
 * assembly's full name in the message when it does not. VerifyAssembly chooses a route from the
 * runtime's major version: it calls NativeVerifier.VerifyStrongName when that version reaches a
 * threshold, and VerifyWithLegacyApi otherwise. VerifyStrongName first compares an expected public
 * key token with the assembly's own token. It then passes the assembly's file path to
 * VerifyWithClrApi, which goes through the CLR hosting COM objects in turn, from meta host to
 * runtime info to the strong-name interface. The values that steer these branches are read from
 * PrimitiveReader at fixed offsets, and the COM GUIDs are built once in NativeVerifier's static
 * constructor, before any native call uses them.
 */
using System;

namespace Embedded {
    internal sealed partial class AssemblySignatureChecker {

        public AssemblySignatureChecker() {
        }

        /// <summary>
        /// Entry point of the check. It returns normally only when the chosen route raises nothing,
        /// so callers learn of a failure only through the exception.
        /// </summary>
        internal static void VerifyAssembly() {
            // The expected token is kept as Base64 text and is decoded only inside
            // VerifyStrongName. The same string goes to whichever route runs.
            string publicKeyToken = "WK8NCz6GpSY=";
            // The threshold for the major version is read from PrimitiveReader at offset 228.
            // Versions at or above it take the COM hosting route, and lower ones take the legacy
            // call.
            if (VersionMajor.Call(EnvironmentVersion.Invoke()) >= PrimitiveReader.ReadInt32(228)) {
                AssemblySignatureChecker.NativeVerifier.VerifyStrongName(publicKeyToken);
                // This return ends the method after the native route, so the two routes never both
                // run for one call.
                return;
            }
            VerifyWithLegacyApi(publicKeyToken);
        }

        /// <summary>
        /// Flat export from mscoree. The two bool parameters are marshaled as single bytes (U1),
        /// and CharSet.Unicode sends the path as UTF-16. It returns true or false directly and does
        /// not return an HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        internal static extern bool StrongNameSignatureVerificationEx(string filePath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool forceVerification, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool wasVerified);

        /// <summary>
        /// Holds the COM-based verification: GUIDs built in the static constructor, the
        /// CLRCreateInstance import, and the three vtable-ordered interfaces that VerifyWithClrApi
        /// walks through.
        /// </summary>
        private sealed class NativeVerifier {
            /// <summary>
            /// These GUID fields are plain statics, not readonly, because they are passed by ref to
            /// native calls, and C# forbids passing a readonly field by ref outside the static
            /// constructor.
            /// </summary>
            private static System.Guid StrongNameClassId;
            private static System.Guid StrongNameInterfaceId;
            private static System.Guid MetaHostClassId;
            private static System.Guid MetaHostInterfaceId;
            private static System.Guid RuntimeInfoInterfaceId;

            public NativeVerifier() {
            }

            /// <summary>
            /// Each GUID is built with the Guid(uint, ushort, ushort, byte×8) overload from eleven
            /// reads at consecutive offsets four apart, so one GUID spans 44 offsets. For example,
            /// StrongNameClassId uses offsets 316 to 356, and StrongNameInterfaceId starts at 360.
            /// </summary>
            static NativeVerifier() {
                StrongNameClassId = new System.Guid((uint)PrimitiveReader.ReadInt32(316), (ushort)PrimitiveReader.ReadInt32(320), (ushort)PrimitiveReader.ReadInt32(324), (byte)PrimitiveReader.ReadInt32(328), (byte)PrimitiveReader.ReadInt32(332), (byte)PrimitiveReader.ReadInt32(336), (byte)PrimitiveReader.ReadInt32(340), (byte)PrimitiveReader.ReadInt32(344), (byte)PrimitiveReader.ReadInt32(348), (byte)PrimitiveReader.ReadInt32(352), (byte)PrimitiveReader.ReadInt32(356));
                StrongNameInterfaceId = new System.Guid((uint)PrimitiveReader.ReadInt32(360), (ushort)PrimitiveReader.ReadInt32(364), (ushort)PrimitiveReader.ReadInt32(368), (byte)PrimitiveReader.ReadInt32(372), (byte)PrimitiveReader.ReadInt32(376), (byte)PrimitiveReader.ReadInt32(380), (byte)PrimitiveReader.ReadInt32(384), (byte)PrimitiveReader.ReadInt32(388), (byte)PrimitiveReader.ReadInt32(392), (byte)PrimitiveReader.ReadInt32(396), (byte)PrimitiveReader.ReadInt32(400));
                MetaHostClassId = new System.Guid((uint)PrimitiveReader.ReadInt32(404), (ushort)PrimitiveReader.ReadInt32(408), (ushort)PrimitiveReader.ReadInt32(412), (byte)PrimitiveReader.ReadInt32(416), (byte)PrimitiveReader.ReadInt32(420), (byte)PrimitiveReader.ReadInt32(424), (byte)PrimitiveReader.ReadInt32(428), (byte)PrimitiveReader.ReadInt32(432), (byte)PrimitiveReader.ReadInt32(436), (byte)PrimitiveReader.ReadInt32(440), (byte)PrimitiveReader.ReadInt32(444));
                MetaHostInterfaceId = new System.Guid((uint)PrimitiveReader.ReadInt32(448), (ushort)PrimitiveReader.ReadInt32(452), (ushort)PrimitiveReader.ReadInt32(456), (byte)PrimitiveReader.ReadInt32(460), (byte)PrimitiveReader.ReadInt32(464), (byte)PrimitiveReader.ReadInt32(468), (byte)PrimitiveReader.ReadInt32(472), (byte)PrimitiveReader.ReadInt32(476), (byte)PrimitiveReader.ReadInt32(480), (byte)PrimitiveReader.ReadInt32(484), (byte)PrimitiveReader.ReadInt32(488));
                RuntimeInfoInterfaceId = new System.Guid((uint)PrimitiveReader.ReadInt32(492), (ushort)PrimitiveReader.ReadInt32(496), (ushort)PrimitiveReader.ReadInt32(500), (byte)PrimitiveReader.ReadInt32(504), (byte)PrimitiveReader.ReadInt32(508), (byte)PrimitiveReader.ReadInt32(512), (byte)PrimitiveReader.ReadInt32(516), (byte)PrimitiveReader.ReadInt32(520), (byte)PrimitiveReader.ReadInt32(524), (byte)PrimitiveReader.ReadInt32(528), (byte)PrimitiveReader.ReadInt32(532));
            }

            /// <summary>
            /// CLRCreateInstance returns an HRESULT. A value of zero is success, and only then is
            /// the out pointer examined.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("mscoree.dll", EntryPoint = "CLRCreateInstance")]
            private static extern int CreateClrInstance(ref System.Guid classId, ref System.Guid interfaceId, ref nint instance);

            /// <summary>
            /// Sets a result flag, runs the token and signature checks inside a try, and turns any
            /// failure into one exception built afterwards. Any exception raised inside the try,
            /// including the token mismatch, is held in error rather than propagated immediately.
            /// </summary>
            internal static void VerifyStrongName(string expectedToken) {
                // This is the starting value of the result. Any throw before verified is
                // reassigned leaves this value in place, so whether such a throw reaches the
                // caller depends on it.
                bool verified = (byte)PrimitiveReader.ReadInt32(264) != 0;
                System.Exception error = null;
                try {
                    if (expectedToken != null) {
                        // The token is compared only when its text is longer than the length read
                        // at offset 268. A null token, or one at or below that length, skips the
                        // comparison entirely.
                        if (StringLength.Call(expectedToken) > PrimitiveReader.ReadInt32(268)) {
                            byte[] expected = Base64Decoder.Invoke(expectedToken);
                            if (expected != null) {
                                // The running assembly's actual token is fetched fresh on each
                                // call. It is indexed with the same positions as the decoded
                                // expected bytes.
                                byte[] actual = PublicKeyTokenOf.Call(AssemblyNameOf.Call(ThisAssembly.Invoke()));
                                // The start index and step both come from PrimitiveReader, so the
                                // loop may skip bytes. Its bound is the length of expected, not
                                // the length of actual.
                                for (int i = PrimitiveReader.ReadInt32(272); i < expected.Length; i += PrimitiveReader.ReadInt32(276))
                                    if (expected[i] != actual[i])
                                        throw ExceptionFactory.Invoke("Public Key mistmatch");
                            }
                        }
                    }
                    // When the location is null or empty there is no file to give the native
                    // check. verified is then set from offset 280, and VerifyWithClrApi is never
                    // called.
                    string text = AssemblyLocation.Call(ThisAssembly.Invoke());
                    if (text == null || StringLength.Call(text) == 0) {
                        verified = (byte)PrimitiveReader.ReadInt32(280) != 0;
                    } else {
                        verified = AssemblySignatureChecker.NativeVerifier.VerifyWithClrApi(text);
                        // A false result is turned into an exception here so that it follows the
                        // same path as other failures. The catch stores it, and its text is
                        // appended to the final message.
                        if (!verified) {
                            throw ExceptionFactory.Invoke("Verification via API failed.");
                        }
                    }
                } catch (Exception ex) {
                    error = ex;
                }
                // All failure paths meet here. The message always names the assembly's full name
                // and adds the captured exception's text when one exists. For example, a failed
                // native check yields the base message followed by the text of the "Verification
                // via API failed." exception.
                if (!verified) {
                    string message = Concat3.Invoke("Strong name validation for the assembly '", AssemblyFullName.Call(AssemblyNameOf.Call(ThisAssembly.Invoke())), "'  failed. Assembly not strong-named or is tampered. ");
                    if (error != null) {
                        message = Concat2.Invoke(message, ExceptionText.Call(error));
                    }
                    throw ExceptionFactory.Invoke(message);
                }
            }

            /// <summary>
            /// Gets the strong-name interface through the meta host and runtime info, then asks it
            /// to verify the file. Each step needs a zero HRESULT and a non-zero pointer. If any
            /// step falls short, control skips to the fallback return after finally, whose value is
            /// read at offset 312.
            /// </summary>
            private static bool VerifyWithClrApi(string filePath) {
                ICLRMetaHost metaHost = null;
                ICLRRuntimeInfo runtimeInfo = null;
                ICLRStrongName strongName = null;
                try {
                    // One pointer variable is reused for all three COM objects. It is reset to
                    // zero before each call so that a stale address is never mistaken for a new
                    // result.
                    nint value = System.IntPtr.Zero;
                    int num = CreateClrInstance(ref MetaHostClassId, ref MetaHostInterfaceId, ref value);
                    if (num == 0) {
                        if (PointerNotEqual.Invoke(value, System.IntPtr.Zero)) {
                            // After the pointer has been wrapped, the raw pointer is released.
                            // From then on the object is reached only through the wrapper, which
                            // the finally block releases.
                            metaHost = (ObjectForUnknown.Invoke(value) as ICLRMetaHost);
                            ReleasePointer.Invoke(value);
                            string text = VersionText.Call(EnvironmentVersion.Invoke());
                            // The version passed to GetRuntime is "v" followed by part of the
                            // current runtime version text. The start of that part is read at
                            // offset 284, and its cut point is given by where the character read
                            // at offset 288 first appears.
                            text = Concat2.Invoke("v", SubstringOf.Call(text, PrimitiveReader.ReadInt32(284), IndexOfChar.Call(text, (char)PrimitiveReader.ReadInt32(288))));
                            value = System.IntPtr.Zero;
                            // The runtime info interface GUID is passed by ref. The returned
                            // pointer is checked the same way as the meta host pointer before it
                            // is wrapped.
                            num = metaHost.GetRuntime(text, ref RuntimeInfoInterfaceId, out value);
                            if (num == 0) {
                                if (PointerNotEqual.Invoke(value, System.IntPtr.Zero)) {
                                    runtimeInfo = (ObjectForUnknown.Invoke(value) as ICLRRuntimeInfo);
                                    ReleasePointer.Invoke(value);
                                    value = System.IntPtr.Zero;
                                    // Requests the strong-name object by class and interface GUID
                                    // from the runtime that GetRuntime selected.
                                    num = runtimeInfo.GetInterface(ref StrongNameClassId, ref StrongNameInterfaceId, ref value);
                                    if (num == 0) {
                                        if (PointerNotEqual.Invoke(value, System.IntPtr.Zero)) {
                                            strongName = (ObjectForUnknown.Invoke(value) as ICLRStrongName);
                                            ReleasePointer.Invoke(value);
                                            // wasVerified starts from offset 292, and the force
                                            // flag passed next comes from offset 296. Both are
                                            // bytes to match the interface's one-byte parameters.
                                            byte wasVerified = (byte)PrimitiveReader.ReadInt32(292);
                                            num = strongName.StrongNameSignatureVerificationEx(filePath, (byte)PrimitiveReader.ReadInt32(296), ref wasVerified);
                                            // The result is true when this condition matches the
                                            // flag read at offset 304. The condition is that the
                                            // HRESULT is zero and the out byte equals the value
                                            // read at offset 300. The finally block still runs
                                            // before the method returns.
                                            return (num == 0 && (wasVerified == (byte)PrimitiveReader.ReadInt32(300))) == (PrimitiveReader.ReadInt32(304) != 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                } finally {
                    // The wrappers are released in the reverse order of acquisition: strong name,
                    // then runtime info, then meta host. Each is nulled after release. Objects
                    // that were never obtained stay null and are skipped.
                    if (strongName != null) {
                        ReleaseComObject.Invoke(strongName);
                        strongName = null;
                    }
                    if (runtimeInfo != null) {
                        ReleaseComObject.Invoke(runtimeInfo);
                        runtimeInfo = null;
                    }
                    if (metaHost != null) {
                        ReleaseComObject.Invoke(metaHost);
                        metaHost = null;
                    }
                }
                // Reached only when some HRESULT was non-zero or some returned pointer was zero,
                // so the outcome of a failed lookup is set by the value read at offset 312.
                return (byte)PrimitiveReader.ReadInt32(312) != 0;
            }

            /// <summary>
            /// The interface type is InterfaceIsIUnknown, so each method binds by its position in
            /// the vtable. The declaration order and the unused placeholder methods must stay as
            /// they are, or GetRuntime would land on the wrong slot.
            /// </summary>
            [System.Runtime.InteropServices.ComImport]
            [System.Runtime.InteropServices.Guid("D332DB9E-B9B3-4125-8207-A14884F53216")]
            [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
            private interface ICLRMetaHost {

                /// <summary>
                /// PreserveSig makes each method return the raw HRESULT instead of throwing on
                /// failure. This is why every caller tests the returned int against zero.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntime(string version, ref System.Guid interfaceId, out nint runtime);

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetVersionString(string filePath, System.Text.StringBuilder buffer, ref uint bufferLength);

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int StartHost();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int StopHost();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int SetHostProperty();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetHostState();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int CloseHost();
            }

            /// <summary>
            /// Only StrongNameSignatureVerificationEx is called, but every method before it holds a vtable slot.
            /// Removing or reordering any of them shifts the call onto a different native method.
            /// </summary>
            [System.Runtime.InteropServices.ComImport]
            [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
            [System.Runtime.InteropServices.Guid("9FD93CCF-3280-4391-B3A9-96E1CDE77C8D")]
            private interface ICLRStrongName {

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetKeyHandle();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetPublicKeySize();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetPublicKeyToken();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetHashAlgorithm();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetSignatureSize();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetSignatureBlob();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetKeyPairName();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetCertificateInfo();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetAssemblyFlags();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetStrongNameErrors();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetTamperState();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetDelaySignState();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetProviderName();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetContainerName();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetFlagsState();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetValidationStatus();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetSignerIdentity();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetLoadedImageInfo();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetPolicyFlags();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetSkipVerificationFlag();

                /// <summary>
                /// forceVerification and wasVerified are declared as bytes, which keeps them one
                /// byte wide across the vtable call. The int result is an HRESULT, separate from
                /// the verified byte.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int StrongNameSignatureVerificationEx(string filePath, byte forceVerification, ref byte wasVerified);

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetStrongNameFlags();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetImageBase();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetMachineType();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int ReleaseVerifier();
            }

            /// <summary>
            /// GetInterface is reached by its vtable position, so the methods declared before it
            /// must keep their number and order.
            /// </summary>
            [System.Runtime.InteropServices.ComImport]
            [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
            [System.Runtime.InteropServices.Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891")]
            private interface ICLRRuntimeInfo {

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeVersion();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeDirectory();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int IsRuntimeLoadable();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeFlags();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetLoadedRuntimes();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeHandle();

                /// <summary>
                /// classId and interfaceId are passed by ref, so only assignable GUID fields can be
                /// given here. The out object arrives through instance.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetInterface(ref System.Guid classId, ref System.Guid interfaceId, ref nint instance);

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeLocation();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeStatus();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeConfig();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeModules();

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                int GetRuntimeHostVersion();
            }
        }
    }
}
