// The small helpers that the strong-name self-check calls. PackedDataReader is a stand-in for the product's hidden
// value table: it decodes nothing and gives back the key itself.
namespace AssemblyResolver
{
    using global::System;
    using global::System.IO;
    using global::System.Reflection;

    internal sealed partial class StrongNameValidator
    {
        private static void ValidateWithLegacyApi(string expectedPublicKeyToken)
        {
            bool wasVerified = false;
            string location = AssemblyLocationReader.GetLocation(CurrentAssemblyProvider.GetCurrent());
            if (!StrongNameSignatureVerificationEx(location, true, ref wasVerified) || !wasVerified)
            {
                throw ExceptionFactory.Create("Verification via API failed.");
            }
        }
    }

    public static class PackedDataReader
    {
        public static int ReadInt32(int key)
        {
            return key;
        }
    }

    internal static class CoreLibraryLocator
    {
        internal static string Locate()
        {
            return typeof(object).Assembly.Location;
        }
    }

    internal static class FileSizeReader
    {
        internal static long GetSize(string path)
        {
            return new FileInfo(path).Length;
        }
    }

    internal static class AssemblyVersionReader
    {
        internal static string GetVersion(string path)
        {
            return AssemblyName.GetAssemblyName(path).Version.ToString();
        }
    }

    internal static class CurrentAssemblyProvider
    {
        internal static Assembly GetCurrent()
        {
            return typeof(StrongNameValidator).Assembly;
        }
    }

    internal static class AssemblyLocationReader
    {
        internal static string GetLocation(Assembly assembly)
        {
            return assembly.Location;
        }
    }

    internal static class AssemblyNameExtractor
    {
        internal static AssemblyName GetName(Assembly assembly)
        {
            return assembly.GetName();
        }
    }

    internal static class PublicKeyTokenReader
    {
        internal static byte[] GetToken(AssemblyName name)
        {
            return name.GetPublicKeyToken();
        }
    }

    internal static class Base64Decoder
    {
        internal static byte[] Decode(string base64)
        {
            return Convert.FromBase64String(base64);
        }
    }

    internal static class StringLengthHelper
    {
        internal static int GetLength(string value)
        {
            return value.Length;
        }
    }

    internal static class AssemblyNameFormatter
    {
        internal static string Format(AssemblyName name)
        {
            return name.ToString();
        }
    }

    internal static class StringFormatter
    {
        internal static string Format(params string[] parts)
        {
            return string.Concat(parts);
        }
    }

    internal static class StringConcatenator
    {
        internal static string Concat(string first, string second)
        {
            return string.Concat(first, second);
        }
    }

    internal static class ExceptionMessageFormatter
    {
        internal static string Format(Exception exception)
        {
            return exception.Message;
        }
    }

    internal static class ExceptionFactory
    {
        internal static Exception Create(string message)
        {
            return new System.Security.SecurityException(message);
        }
    }
}
