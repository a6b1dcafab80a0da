// The small helpers that the strong-name self-check calls. PrimitiveReader is a stand-in for the product's hidden
// value table: it decodes nothing and gives back the key itself.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Embedded {
    internal sealed partial class AssemblySignatureChecker {
        private static void VerifyWithLegacyApi(string publicKeyToken) {
            bool wasVerified = false;
            if (!StrongNameSignatureVerificationEx(AssemblyLocation.Call(ThisAssembly.Invoke()), true, ref wasVerified) || !wasVerified) {
                throw ExceptionFactory.Invoke("Verification via API failed.");
            }
        }
    }

    internal static class PrimitiveReader { internal static int ReadInt32(int key) { return key; } }

    // The runtime's version.
    internal static class EnvironmentVersion { internal static Version Invoke() { return Environment.Version; } }
    internal static class VersionMajor { internal static int Call(Version version) { return version.Major; } }
    internal static class VersionText { internal static string Call(Version version) { return version.ToString(); } }

    // This assembly, its name, location and public key token.
    internal static class ThisAssembly { internal static Assembly Invoke() { return typeof(AssemblySignatureChecker).Assembly; } }
    internal static class AssemblyNameOf { internal static AssemblyName Call(Assembly assembly) { return assembly.GetName(); } }
    internal static class AssemblyLocation { internal static string Call(Assembly assembly) { return assembly.Location; } }
    internal static class AssemblyFullName { internal static string Call(AssemblyName name) { return name.ToString(); } }
    internal static class PublicKeyTokenOf { internal static byte[] Call(AssemblyName name) { return name.GetPublicKeyToken(); } }
    internal static class Base64Decoder { internal static byte[] Invoke(string base64) { return Convert.FromBase64String(base64); } }

    // Strings and exceptions.
    internal static class StringLength { internal static int Call(string value) { return value.Length; } }
    internal static class IndexOfChar { internal static int Call(string value, char c) { return value.IndexOf(c); } }
    internal static class SubstringOf { internal static string Call(string value, int start, int length) { return value.Substring(start, length); } }
    internal static class Concat2 { internal static string Invoke(string a, string b) { return string.Concat(a, b); } }
    internal static class Concat3 { internal static string Invoke(string a, string b, string c) { return string.Concat(a, b, c); } }
    internal static class ExceptionText { internal static string Call(Exception exception) { return exception.Message; } }
    internal static class ExceptionFactory { internal static Exception Invoke(string message) { return new System.Security.SecurityException(message); } }

    // COM pointers.
    internal static class PointerNotEqual { internal static bool Invoke(IntPtr a, IntPtr b) { return a != b; } }
    internal static class ObjectForUnknown { internal static object Invoke(IntPtr pointer) { return Marshal.GetObjectForIUnknown(pointer); } }
    internal static class ReleasePointer { internal static int Invoke(IntPtr pointer) { return Marshal.Release(pointer); } }
    internal static class ReleaseComObject { internal static int Invoke(object comObject) { return Marshal.ReleaseComObject(comObject); } }
}
