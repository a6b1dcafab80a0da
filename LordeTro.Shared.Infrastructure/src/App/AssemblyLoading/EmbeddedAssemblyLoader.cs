using System;
using System.IO;
using System.Reflection;

namespace App.AssemblyLoading
{
    public class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
            
        }
    }
}

namespace App.AssemblyLoading
{
    internal sealed class EmbeddedAssemblyLoader
    {
        private static readonly Assembly mainAssembly;

        static EmbeddedAssemblyLoader()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolveDll;
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolveExe;
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            mainAssembly = Assembly.Load(GetRealAssemblyShortName(entryAssembly));
        }

        internal static void Initialize()
        {
        }

        private static Assembly AssemblyResolveExe(object sender,
                                                   ResolveEventArgs args)
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string resourceName = GetRealAssemblyShortName(entryAssembly);
            if (!args.Name.Contains(resourceName))
            {
                return null;
            }
            using (Stream stream = entryAssembly.GetManifestResourceStream(resourceName))
            {
                byte[] assemblyData = ResourceDecoder.DecodePayload(0, stream);
                return Assembly.Load(assemblyData);
            }
        }

        private static string GetRealAssemblyShortName(Assembly entryAssembly)
        {
            string shortName = entryAssembly.ToString();
            int pos = shortName.IndexOf(',');
            if (pos >= 0)
            {
                shortName = shortName.Substring(0, pos);
            }
            return shortName + "&";
        }

        private static Assembly AssemblyResolveDll(object sender,
                                                   ResolveEventArgs args)
        {
            if (mainAssembly != null)
            {
                foreach (string resourceName in mainAssembly.GetManifestResourceNames())
                {
                    if (resourceName == args.Name)
                    {
                        return mainAssembly;
                    }
                }
                return null;
            }
            return mainAssembly;
        }
    }
}
