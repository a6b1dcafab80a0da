namespace AssemblyResolver
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    internal sealed partial class StrongNameValidator
    {
        [DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = CharSet.Unicode)]
        internal static extern bool StrongNameSignatureVerificationEx(string filePath, [MarshalAs(UnmanagedType.U1)] bool forceVerification, [MarshalAs(UnmanagedType.U1)] ref bool wasVerified);

        internal static void ValidateCurrentAssembly()
        {
            var expectedPublicKeyToken = "WK8NCz6GpSY=";
            if (FileSizeReader.GetSize(CoreLibraryLocator.Locate()) >= PackedDataReader.ReadInt32(644))
            {
                StrongNameValidator.ClrHost.ValidatePublicKeyToken(expectedPublicKeyToken);
                return;
            }

            ValidateWithLegacyApi(expectedPublicKeyToken);
        }

        private sealed class ClrHost
        {
            private static Guid StrongNameClassId;
            private static Guid StrongNameInterfaceId;
            private static Guid MetaHostClassId;
            private static Guid MetaHostInterfaceId;
            private static Guid RuntimeInfoInterfaceId;

            internal static void ValidatePublicKeyToken(string expectedPublicKeyToken)
            {
                bool isValid = (byte)PackedDataReader.ReadInt32(680) != 0;
                Exception lastException = null;
                try
                {
                    if (expectedPublicKeyToken != null)
                    {
                        if (StringLengthHelper.GetLength(expectedPublicKeyToken) > PackedDataReader.ReadInt32(684))
                        {
                            byte[] expectedToken = Base64Decoder.Decode(expectedPublicKeyToken);
                            if (expectedToken != null)
                            {
                                byte[] actualToken = PublicKeyTokenReader.GetToken(AssemblyNameExtractor.GetName(CurrentAssemblyProvider.GetCurrent()));
                                for (int i = PackedDataReader.ReadInt32(688); i < expectedToken.Length; i += PackedDataReader.ReadInt32(692))
                                {
                                    if (expectedToken[i] != actualToken[i])
                                    {
                                        throw ExceptionFactory.Create("Public Key mistmatch");
                                    }
                                }
                            }
                        }
                    }

                    string assemblyLocation = AssemblyLocationReader.GetLocation(CurrentAssemblyProvider.GetCurrent());
                    if (assemblyLocation == null || StringLengthHelper.GetLength(assemblyLocation) == 0)
                    {
                        isValid = (byte)PackedDataReader.ReadInt32(696) != 0;
                    }
                    else
                    {
                        isValid = StrongNameValidator.ClrHost.VerifyViaClrApi(assemblyLocation);
                        if (!isValid)
                        {
                            throw ExceptionFactory.Create("Verification via API failed.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    lastException = ex;
                }

                if (!isValid)
                {
                    var errorMessage = StringFormatter.Format("Strong name validation for the assembly '", AssemblyNameFormatter.Format(AssemblyNameExtractor.GetName(CurrentAssemblyProvider.GetCurrent())), "'  failed. Assembly not strong-named or is tampered. ");
                    if (lastException != null)
                    {
                        errorMessage = StringConcatenator.Concat(errorMessage, ExceptionMessageFormatter.Format(lastException));
                    }

                    throw ExceptionFactory.Create(errorMessage);
                }
            }

            private static bool VerifyViaClrApi(string assemblyPath)
            {
                ICLRMetaHost runtimeLocator = null;
                ICLRRuntimeInfo runtimeInfo = null;
                ICLRStrongName strongNameVerifier = null;
                try
                {
                    IntPtr pointer = IntPtr.Zero;
                    int result = CLRCreateInstance(ref MetaHostClassId, ref MetaHostInterfaceId, ref pointer);
                    if (result == 0)
                    {
                        if (IntPtr.Zero != pointer)
                        {
                            runtimeLocator = Marshal.GetObjectForIUnknown(pointer) as ICLRMetaHost;
                            Marshal.Release(pointer);
                            string runtimeVersion = AssemblyVersionReader.GetVersion(CoreLibraryLocator.Locate());
                            runtimeVersion = "v" + runtimeVersion.Substring(PackedDataReader.ReadInt32(700), runtimeVersion.IndexOf((char)PackedDataReader.ReadInt32(704)));
                            result = runtimeLocator.GetRuntime(runtimeVersion, ref RuntimeInfoInterfaceId, out pointer);
                            if (result == 0)
                            {
                                if (IntPtr.Zero != pointer)
                                {
                                    runtimeInfo = Marshal.GetObjectForIUnknown(pointer) as ICLRRuntimeInfo;
                                    Marshal.Release(pointer);
                                    pointer = IntPtr.Zero;
                                    result = runtimeInfo.GetInterface(ref StrongNameClassId, ref StrongNameInterfaceId, ref pointer);
                                    if (result == 0)
                                    {
                                        if (IntPtr.Zero != pointer)
                                        {
                                            strongNameVerifier = Marshal.GetObjectForIUnknown(pointer) as ICLRStrongName;
                                            Marshal.Release(pointer);
                                            var verified = (byte)PackedDataReader.ReadInt32(708);
                                            result = strongNameVerifier.VerifyStrongName(assemblyPath, (byte)PackedDataReader.ReadInt32(712), ref verified);
                                            return (result != 0 ? PackedDataReader.ReadInt32(724) : (verified == PackedDataReader.ReadInt32(716) ? 1 : 0) == PackedDataReader.ReadInt32(720) ? 1 : 0) != 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (strongNameVerifier != null)
                    {
                        Marshal.ReleaseComObject(strongNameVerifier);
                        strongNameVerifier = null;
                    }

                    if (runtimeInfo != null)
                    {
                        Marshal.ReleaseComObject(runtimeInfo);
                        runtimeInfo = null;
                    }

                    if (runtimeLocator != null)
                    {
                        Marshal.ReleaseComObject(runtimeLocator);
                        runtimeLocator = null;
                    }
                }

                return PackedDataReader.ReadInt32(728) != 0;
            }

            [ComImport]
            [Guid("D332DB9E-B9B3-4125-8207-A14884F53216")]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            private interface ICLRMetaHost
            {
                [MethodImpl(MethodImplOptions.PreserveSig)]
                int GetRuntime(string version, ref Guid interfaceId, out IntPtr runtime);

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int GetVersionFromFile(string filePath, StringBuilder buffer, ref uint bufferLength);

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation03();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation04();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation05();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation06();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation07();
            }

            [ComImport]
            [Guid("9FD93CCF-3280-4391-B3A9-96E1CDE77C8D")]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            private interface ICLRStrongName
            {
                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation01();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation02();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation03();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation04();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation05();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation06();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation07();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation08();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation09();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation10();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation11();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation12();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation13();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation14();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation15();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation16();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation17();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation18();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation19();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation20();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int VerifyStrongName(string filePath, byte forceVerification, ref byte wasVerified);

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation22();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation23();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation24();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation25();
            }

            [ComImport]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            [Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891")]
            private interface ICLRRuntimeInfo
            {
                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation01();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation02();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation03();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation04();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation05();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation06();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int GetInterface(ref Guid classId, ref Guid interfaceId, ref IntPtr instance);

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation08();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation09();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation10();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation11();

                [MethodImpl(MethodImplOptions.PreserveSig)]
                int Operation12();
            }

            static ClrHost()
            {
                StrongNameClassId = new Guid(
                    (uint)PackedDataReader.ReadInt32(732),
                    (ushort)PackedDataReader.ReadInt32(736),
                    (ushort)PackedDataReader.ReadInt32(740),
                    (byte)PackedDataReader.ReadInt32(744),
                    (byte)PackedDataReader.ReadInt32(748),
                    (byte)PackedDataReader.ReadInt32(752),
                    (byte)PackedDataReader.ReadInt32(756),
                    (byte)PackedDataReader.ReadInt32(760),
                    (byte)PackedDataReader.ReadInt32(764),
                    (byte)PackedDataReader.ReadInt32(768),
                    (byte)PackedDataReader.ReadInt32(772)
                    );
                StrongNameInterfaceId = new Guid(
                    (uint)PackedDataReader.ReadInt32(776),
                    (ushort)PackedDataReader.ReadInt32(780),
                    (ushort)PackedDataReader.ReadInt32(784),
                    (byte)PackedDataReader.ReadInt32(788),
                    (byte)PackedDataReader.ReadInt32(792),
                    (byte)PackedDataReader.ReadInt32(796),
                    (byte)PackedDataReader.ReadInt32(800),
                    (byte)PackedDataReader.ReadInt32(804),
                    (byte)PackedDataReader.ReadInt32(808),
                    (byte)PackedDataReader.ReadInt32(812),
                    (byte)PackedDataReader.ReadInt32(816)
                    );
                MetaHostClassId = new Guid(
                    (uint)PackedDataReader.ReadInt32(820),
                    (ushort)PackedDataReader.ReadInt32(824),
                    (ushort)PackedDataReader.ReadInt32(828),
                    (byte)PackedDataReader.ReadInt32(832),
                    (byte)PackedDataReader.ReadInt32(836),
                    (byte)PackedDataReader.ReadInt32(840),
                    (byte)PackedDataReader.ReadInt32(844),
                    (byte)PackedDataReader.ReadInt32(848),
                    (byte)PackedDataReader.ReadInt32(852),
                    (byte)PackedDataReader.ReadInt32(856),
                    (byte)PackedDataReader.ReadInt32(860)
                    );
                MetaHostInterfaceId = new Guid(
                    (uint)PackedDataReader.ReadInt32(864),
                    (ushort)PackedDataReader.ReadInt32(868),
                    (ushort)PackedDataReader.ReadInt32(872),
                    (byte)PackedDataReader.ReadInt32(876),
                    (byte)PackedDataReader.ReadInt32(880),
                    (byte)PackedDataReader.ReadInt32(884),
                    (byte)PackedDataReader.ReadInt32(888),
                    (byte)PackedDataReader.ReadInt32(892),
                    (byte)PackedDataReader.ReadInt32(896),
                    (byte)PackedDataReader.ReadInt32(900),
                    (byte)PackedDataReader.ReadInt32(904)
                    );
                RuntimeInfoInterfaceId = new Guid(
                    (uint)PackedDataReader.ReadInt32(908),
                    (ushort)PackedDataReader.ReadInt32(912),
                    (ushort)PackedDataReader.ReadInt32(916),
                    (byte)PackedDataReader.ReadInt32(920),
                    (byte)PackedDataReader.ReadInt32(924),
                    (byte)PackedDataReader.ReadInt32(928),
                    (byte)PackedDataReader.ReadInt32(932),
                    (byte)PackedDataReader.ReadInt32(936),
                    (byte)PackedDataReader.ReadInt32(940),
                    (byte)PackedDataReader.ReadInt32(944),
                    (byte)PackedDataReader.ReadInt32(948)
                    );
            }

            [DllImport("mscoree.dll", EntryPoint = "CLRCreateInstance")]
            private static extern int CLRCreateInstance([In] ref Guid classId, [In] ref Guid interfaceId, ref IntPtr instance);

            private sealed class ClrHostContext
            {
            }
        }
    }
}
