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
			string c = "WK8NCz6GpSY=";
			if (Token74.Call(Token27.Invoke()) >= ExtensionsHelper.GetInt32(404))
			{
				ClrHost.ValidateStrongName(c);
				return;
			}
			ValidateStrongNameLegacy(c);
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

			internal static void ValidateStrongName(string expectedPublicKey)
			{
				bool flag = (byte)ExtensionsHelper.GetInt32(440) != 0;
				Exception ex = null;
				try
				{
					if (expectedPublicKey != null)
					{
						if (SingletonHolderTen.Call(expectedPublicKey) > ExtensionsHelper.GetInt32(444))
						{
							byte[] array = Token46.Invoke(expectedPublicKey);
							if (array != null)
							{
								byte[] array2 = Token78.Call(Token56.Call(Token64.Invoke()));
								for (int i = ExtensionsHelper.GetInt32(448); i < array.Length; i += ExtensionsHelper.GetInt32(452))
								{
									if (array[i] != array2[i])
									{
										throw Token71.Invoke("Public Key mistmatch");
									}
								}
							}
						}
					}
					string text = Token44.Call(Token64.Invoke());
					if (text == null || SingletonHolderTen.Call(text) == 0)
					{
						flag = ((byte)ExtensionsHelper.GetInt32(456) != 0);
					}
					else
					{
						flag = VerifyWithClrApi(text);
						if (!flag)
						{
							throw Token71.Invoke("Verification via API failed.");
						}
					}
				}
				catch (Exception ex2)
				{
					ex = ex2;
				}
				if (!flag)
				{
					string text2 = SingletonHolderSeven.Invoke("Strong name validation for the assembly '", Token73.Call(Token56.Call(Token64.Invoke())), "'  failed. Assembly not strong-named or is tampered. ");
					if (ex != null)
					{
						text2 = Token04.Invoke(text2, Token40.Call(ex));
					}
					throw Token71.Invoke(text2);
				}
			}

			private static bool VerifyWithClrApi(string assemblyPath)
			{
				IRuntimeLocator runtimeLocator = null;
				IRuntimeClassFactory classFactory = null;
				IStrongNameVerifier verifier = null;
				try
				{
					IntPtr zero = IntPtr.Zero;
					int num = ClrCreateInstance(ref MetaHostClassId, ref MetaHostInterfaceId, ref zero);
					if (num == 0)
					{
						if (Token65.Invoke(zero, IntPtr.Zero))
						{
							runtimeLocator = Token47.Invoke(zero) as IRuntimeLocator;
							int num2 = Token82.Invoke(zero);
							string text = Token25.Call(Token27.Invoke());
							text = Token04.Invoke("v", Token32.Call(text, ExtensionsHelper.GetInt32(460), SingletonHolderFourteen.Call(text, (char)ExtensionsHelper.GetInt32(464))));
							zero = IntPtr.Zero;
							num = runtimeLocator.GetRuntime(text, ref RuntimeInfoInterfaceId, out zero);
							if (num == 0)
							{
								if (Token65.Invoke(zero, IntPtr.Zero))
								{
									classFactory = Token47.Invoke(zero) as IRuntimeClassFactory;
									int num3 = Token82.Invoke(zero);
									zero = IntPtr.Zero;
									num = classFactory.GetClassFactory(ref StrongNameClassId, ref StrongNameInterfaceId, ref zero);
									if (num == 0)
									{
										if (Token65.Invoke(zero, IntPtr.Zero))
										{
											verifier = Token47.Invoke(zero) as IStrongNameVerifier;
											int num4 = Token82.Invoke(zero);
											byte b = (byte)ExtensionsHelper.GetInt32(468);
											num = verifier.VerifyStrongName(assemblyPath, (byte)ExtensionsHelper.GetInt32(472), ref b);
											return (num != 0 ? ExtensionsHelper.GetInt32(484) : (b == ExtensionsHelper.GetInt32(476) ? 1 : 0)) == ExtensionsHelper.GetInt32(480);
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
						int num5 = Token16.Invoke(verifier);
						verifier = null;
					}
					if (classFactory != null)
					{
						int num6 = Token16.Invoke(classFactory);
						classFactory = null;
					}
					if (runtimeLocator != null)
					{
						int num7 = Token16.Invoke(runtimeLocator);
						runtimeLocator = null;
					}
				}
				return ExtensionsHelper.GetInt32(488) != 0;
			}

			[Guid("D332DB9E-B9B3-4125-8207-A14884F53216")]
			[ComImport]
			[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
			private interface IRuntimeLocator
			{
				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int GetRuntime(string version, ref Guid interfaceId, out IntPtr runtime);

				[MethodImpl(MethodImplOptions.PreserveSig)]
				[PreserveSig]
				int GetVersionString(string filePath, StringBuilder buffer, ref uint bufferLength);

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
			private interface IStrongNameVerifier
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
				int VerifyStrongName(string filePath, byte forceVerification, ref byte verified);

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
			private interface IRuntimeClassFactory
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
				int GetClassFactory(ref Guid classId, ref Guid interfaceId, ref IntPtr instance);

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
