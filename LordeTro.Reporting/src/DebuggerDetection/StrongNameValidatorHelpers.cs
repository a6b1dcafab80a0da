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
		private static void ValidateStrongNameLegacy(string expectedPublicKeyToken)
		{
			bool wasVerified = false;
			if (!StrongNameSignatureVerificationEx(AssemblyLocationReader.GetLocation(CurrentAssemblyProvider.GetCurrent()), true, ref wasVerified) || !wasVerified)
			{
				throw SecurityExceptionFactory.Create("Verification via API failed.");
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
	internal static class CoreLibraryLocator { internal static string GetLocation() { return typeof(object).Assembly.Location; } }
	internal static class FileSizeReader { internal static long GetSize(string path) { return new FileInfo(path).Length; } }
	internal static class AssemblyVersionReader { internal static string GetVersion(string path) { return AssemblyName.GetAssemblyName(path).Version.ToString(); } }

	// This assembly, its name, location and public key token.
	internal static class CurrentAssemblyProvider { internal static Assembly GetCurrent() { return typeof(StrongNameValidator).Assembly; } }
	internal static class AssemblyNameExtractor { internal static AssemblyName GetName(Assembly assembly) { return assembly.GetName(); } }
	internal static class AssemblyLocationReader { internal static string GetLocation(Assembly assembly) { return assembly.Location; } }
	internal static class PublicKeyTokenReader { internal static byte[] GetToken(AssemblyName name) { return name.GetPublicKeyToken(); } }
	internal static class AssemblyNameFormatter { internal static string Format(AssemblyName name) { return name.ToString(); } }
	internal static class Base64Decoder { internal static byte[] Decode(string base64) { return Convert.FromBase64String(base64); } }

	// Strings and exceptions.
	internal static class StringLengthHelper { internal static int GetLength(string value) { return value.Length; } }
	internal static class CharIndexFinder { internal static int IndexOf(string value, char c) { return value.IndexOf(c); } }
	internal static class ThreeStringConcatenator { internal static string Concat(string a, string b, string c) { return string.Concat(a, b, c); } }
	internal static class StringConcatenator { internal static string Concat(string a, string b) { return string.Concat(a, b); } }
	internal static class SubstringHelper { internal static string Substring(string value, int start, int length) { return value.Substring(start, length); } }
	internal static class ExceptionMessageReader { internal static string GetMessage(Exception exception) { return exception.Message; } }
	internal static class SecurityExceptionFactory { internal static Exception Create(string message) { return new System.Security.SecurityException(message); } }

	// COM pointers.
	internal static class PointerComparer { internal static bool AreDifferent(IntPtr a, IntPtr b) { return a != b; } }
	internal static class ComObjectReader { internal static object FromIUnknown(IntPtr pointer) { return Marshal.GetObjectForIUnknown(pointer); } }
	internal static class ComPointerReleaser { internal static int Release(IntPtr pointer) { return Marshal.Release(pointer); } }
	internal static class ComObjectReleaser { internal static int Release(object comObject) { return Marshal.ReleaseComObject(comObject); } }
}
