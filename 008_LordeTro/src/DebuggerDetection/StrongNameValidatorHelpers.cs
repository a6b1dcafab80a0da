// The small helpers that the strong-name self-check calls. ExtensionsHelper, ConstantDecoder and StringDecoder are
// stand-ins for the product's hidden value and string tables: they decode nothing; a value reader gives back the
// key itself, a string reader the key's own text.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DebuggerDetection
{
	internal sealed partial class StrongNameValidator
	{
		private static void ValidateStrongNameLegacy(string expectedPublicKey)
		{
			bool wasVerified = false;
			if (!StrongNameSignatureVerificationEx(Token44.Call(Token64.Invoke()), true, ref wasVerified) || !wasVerified)
			{
				throw Token71.Invoke("Verification via API failed.");
			}
		}
	}

	internal static class ExtensionsHelper
	{
		internal static int GetInt32(int key) { return key; }
	}

	internal static class ConstantDecoder
	{
		internal static int GetInt32(int key) { return key; }
	}

	internal static class StringDecoder
	{
		internal static string GetString(int key) { return key.ToString(); }
	}

	// The runtime's core library, its size and its version.
	internal static class Token27 { internal static string Invoke() { return typeof(object).Assembly.Location; } }
	internal static class Token74 { internal static long Call(string path) { return new FileInfo(path).Length; } }
	internal static class Token25 { internal static string Call(string path) { return AssemblyName.GetAssemblyName(path).Version.ToString(); } }

	// This assembly, its name, location and public key token.
	internal static class Token64 { internal static Assembly Invoke() { return typeof(StrongNameValidator).Assembly; } }
	internal static class Token56 { internal static AssemblyName Call(Assembly assembly) { return assembly.GetName(); } }
	internal static class Token44 { internal static string Call(Assembly assembly) { return assembly.Location; } }
	internal static class Token78 { internal static byte[] Call(AssemblyName name) { return name.GetPublicKeyToken(); } }
	internal static class Token73 { internal static string Call(AssemblyName name) { return name.ToString(); } }
	internal static class Token46 { internal static byte[] Invoke(string base64) { return Convert.FromBase64String(base64); } }

	// Strings and exceptions.
	internal static class SingletonHolderTen { internal static int Call(string value) { return value.Length; } }
	internal static class SingletonHolderFourteen { internal static int Call(string value, char c) { return value.IndexOf(c); } }
	internal static class SingletonHolderSeven { internal static string Invoke(string a, string b, string c) { return string.Concat(a, b, c); } }
	internal static class Token04 { internal static string Invoke(string a, string b) { return string.Concat(a, b); } }
	internal static class Token32 { internal static string Call(string value, int start, int length) { return value.Substring(start, length); } }
	internal static class Token40 { internal static string Call(Exception exception) { return exception.Message; } }
	internal static class Token71 { internal static Exception Invoke(string message) { return new System.Security.SecurityException(message); } }

	// COM pointers.
	internal static class Token65 { internal static bool Invoke(IntPtr a, IntPtr b) { return a != b; } }
	internal static class Token47 { internal static object Invoke(IntPtr pointer) { return Marshal.GetObjectForIUnknown(pointer); } }
	internal static class Token82 { internal static int Invoke(IntPtr pointer) { return Marshal.Release(pointer); } }
	internal static class Token16 { internal static int Invoke(object comObject) { return Marshal.ReleaseComObject(comObject); } }
}
