using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace DebuggerDetection
{
	internal sealed partial class StrongNameValidator
	{
		[DllImport("mscoree.dll", CharSet = CharSet.Unicode, EntryPoint = "StrongNameSignatureVerificationEx")]
		internal static extern bool StrongNameSignatureVerificationEx(string filePath, [MarshalAs(UnmanagedType.U1)] bool forceVerification, [MarshalAs(UnmanagedType.U1)] ref bool wasVerified);

		internal static void VerifyAssembly()
		{
			string expectedPublicKeyToken = "WK8NCz6GpSY=";
			if (FileSizeReader.GetSize(CoreLibraryLocator.GetLocation()) >= ExtensionsHelper.GetInt32(404))
			{
				ClrHost.ValidateStrongName(expectedPublicKeyToken);
				return;
			}
			ValidateStrongNameLegacy(expectedPublicKeyToken);
		}

		private sealed class ClrHost
		{
			private static Guid StrongNameClassId = ReadGuid(492);

			private static Guid StrongNameInterfaceId = ReadGuid(536);

			private static Guid MetaHostClassId = ReadGuid(580);

			private static Guid MetaHostInterfaceId = ReadGuid(624);

			private static Guid RuntimeInfoInterfaceId = ReadGuid(668);

			[DllImport("mscoree.dll", EntryPoint = "CLRCreateInstance")]
			private static extern int ClrCreateInstance(ref Guid classId, ref Guid interfaceId, ref IntPtr instance);

			private static Guid ReadGuid(int index)
			{
				return new Guid((uint)ExtensionsHelper.GetInt32(index), (ushort)ExtensionsHelper.GetInt32(index + 4), (ushort)ExtensionsHelper.GetInt32(index + 8), (byte)ExtensionsHelper.GetInt32(index + 12), (byte)ExtensionsHelper.GetInt32(index + 16), (byte)ExtensionsHelper.GetInt32(index + 20), (byte)ExtensionsHelper.GetInt32(index + 24), (byte)ExtensionsHelper.GetInt32(index + 28), (byte)ExtensionsHelper.GetInt32(index + 32), (byte)ExtensionsHelper.GetInt32(index + 36), (byte)ExtensionsHelper.GetInt32(index + 40));
			}

			internal static void ValidateStrongName(string expectedPublicKeyToken)
			{
				bool isValid = (byte)ExtensionsHelper.GetInt32(440) != 0;
				Exception lastException = null;
				try
				{
					if (expectedPublicKeyToken != null)
					{
						if (StringLengthHelper.GetLength(expectedPublicKeyToken) > ExtensionsHelper.GetInt32(444))
						{
							byte[] expectedToken = Base64Decoder.Decode(expectedPublicKeyToken);
							if (expectedToken != null)
							{
								byte[] actualToken = PublicKeyTokenReader.GetToken(AssemblyNameExtractor.GetName(CurrentAssemblyProvider.GetCurrent()));
								for (int i = ExtensionsHelper.GetInt32(448); i < expectedToken.Length; i += ExtensionsHelper.GetInt32(452))
								{
									if (expectedToken[i] != actualToken[i])
									{
										throw SecurityExceptionFactory.Create("Public Key mistmatch");
									}
								}
							}
						}
					}
					string assemblyLocation = AssemblyLocationReader.GetLocation(CurrentAssemblyProvider.GetCurrent());
					if (assemblyLocation == null || StringLengthHelper.GetLength(assemblyLocation) == 0)
					{
						isValid = (byte)ExtensionsHelper.GetInt32(456) != 0;
					}
					else
					{
						isValid = VerifyWithClrApi(assemblyLocation);
						if (!isValid)
						{
							throw SecurityExceptionFactory.Create("Verification via API failed.");
						}
					}
				}
				catch (Exception ex)
				{
					lastException = ex;
				}
				if (!isValid)
				{
					string errorMessage = ThreeStringConcatenator.Concat("Strong name validation for the assembly '", AssemblyNameFormatter.Format(AssemblyNameExtractor.GetName(CurrentAssemblyProvider.GetCurrent())), "'  failed. Assembly not strong-named or is tampered. ");
					if (lastException != null)
					{
						errorMessage = StringConcatenator.Concat(errorMessage, ExceptionMessageReader.GetMessage(lastException));
					}
					throw SecurityExceptionFactory.Create(errorMessage);
				}
			}

			private static bool VerifyWithClrApi(string assemblyPath)
			{
				ICLRMetaHost runtimeLocator = null;
				ICLRRuntimeInfo runtimeInfo = null;
				ICLRStrongName verifier = null;
				try
				{
					IntPtr pointer = IntPtr.Zero;
					int result = ClrCreateInstance(ref MetaHostClassId, ref MetaHostInterfaceId, ref pointer);
					if (result == 0)
					{
						if (PointerComparer.AreDifferent(pointer, IntPtr.Zero))
						{
							runtimeLocator = ComObjectReader.FromIUnknown(pointer) as ICLRMetaHost;
							ComPointerReleaser.Release(pointer);
							string runtimeVersion = AssemblyVersionReader.GetVersion(CoreLibraryLocator.GetLocation());
							runtimeVersion = StringConcatenator.Concat("v", SubstringHelper.Substring(runtimeVersion, ExtensionsHelper.GetInt32(460), CharIndexFinder.IndexOf(runtimeVersion, (char)ExtensionsHelper.GetInt32(464))));
							pointer = IntPtr.Zero;
							result = runtimeLocator.GetRuntime(runtimeVersion, ref RuntimeInfoInterfaceId, out pointer);
							if (result == 0)
							{
								if (PointerComparer.AreDifferent(pointer, IntPtr.Zero))
								{
									runtimeInfo = ComObjectReader.FromIUnknown(pointer) as ICLRRuntimeInfo;
									ComPointerReleaser.Release(pointer);
									pointer = IntPtr.Zero;
									result = runtimeInfo.GetInterface(ref StrongNameClassId, ref StrongNameInterfaceId, ref pointer);
									if (result == 0)
									{
										if (PointerComparer.AreDifferent(pointer, IntPtr.Zero))
										{
											verifier = ComObjectReader.FromIUnknown(pointer) as ICLRStrongName;
											ComPointerReleaser.Release(pointer);
											byte wasVerified = (byte)ExtensionsHelper.GetInt32(468);
											result = verifier.StrongNameSignatureVerificationEx(assemblyPath, (byte)ExtensionsHelper.GetInt32(472), ref wasVerified);
											return (result != 0 ? ExtensionsHelper.GetInt32(484) : (wasVerified == ExtensionsHelper.GetInt32(476) ? 1 : 0)) == ExtensionsHelper.GetInt32(480);
										}
									}
								}
							}
						}
					}
				}
				finally
				{
					if (verifier != null)
					{
						ComObjectReleaser.Release(verifier);
						verifier = null;
					}
					if (runtimeInfo != null)
					{
						ComObjectReleaser.Release(runtimeInfo);
						runtimeInfo = null;
					}
					if (runtimeLocator != null)
					{
						ComObjectReleaser.Release(runtimeLocator);
						runtimeLocator = null;
					}
				}
				return ExtensionsHelper.GetInt32(488) != 0;
			}

			[Guid("D332DB9E-B9B3-4125-8207-A14884F53216")]
			[ComImport]
			[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
			private interface ICLRMetaHost
			{
				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int GetRuntime(string version, ref Guid interfaceId, out IntPtr runtime);

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int GetVersionFromFile(string filePath, StringBuilder buffer, ref uint bufferLength);

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot01();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot02();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot03();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot04();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot05();
			}

			[Guid("9FD93CCF-3280-4391-B3A9-96E1CDE77C8D")]
			[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
			[ComImport]
			private interface ICLRStrongName
			{
				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot01();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot02();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot03();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot04();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot05();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot06();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot07();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot08();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot09();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot10();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot11();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot12();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot13();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot14();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot15();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot16();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot17();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot18();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot19();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot20();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int StrongNameSignatureVerificationEx(string filePath, byte forceVerification, ref byte verified);

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot22();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot23();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot24();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot25();
			}

			[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
			[Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891")]
			[ComImport]
			private interface ICLRRuntimeInfo
			{
				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot01();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot02();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot03();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot04();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot05();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int ReservedSlot06();

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int GetInterface(ref Guid classId, ref Guid interfaceId, ref IntPtr instance);

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot08();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot09();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot10();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot11();

				[PreserveSig]
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int ReservedSlot12();
			}
		}
	}
}
