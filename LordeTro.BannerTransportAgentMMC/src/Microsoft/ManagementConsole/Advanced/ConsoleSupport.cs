using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LordeTro.Shared.Infrastructure;

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>
    /// Lets the snap-in, loaded into the console's process, find its own assemblies and native libraries in its folders.
    /// </summary>
    internal static class ConsoleSupport
    {
        private static readonly List<string> lookupFolders = new List<string>();
        private static bool resolverAdded;

        /// <summary>Adds a folder (relative ones from the snap-in's folder) where assemblies are looked for.</summary>
        internal static void AddLookupFolders(Logger logger, string folder, bool recursive = false)
        {
            foreach (string path in GetFolders(folder, recursive))
            {
                lock (lookupFolders)
                {
                    if (!lookupFolders.Contains(path))
                    {
                        lookupFolders.Add(path);
                    }
                }
            }
        }

        /// <summary>Resolves the assemblies that the runtime cannot find from the lookup folders.</summary>
        internal static void AddAssemblyResolvers(Logger logger)
        {
            if (resolverAdded)
            {
                return;
            }
            resolverAdded = true;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string fileName = new AssemblyName(args.Name).Name + ".dll";
                lock (lookupFolders)
                {
                    foreach (string folder in lookupFolders)
                    {
                        string path = Path.Combine(folder, fileName);
                        if (File.Exists(path))
                        {
                            try
                            {
                                return Assembly.LoadFrom(path);
                            }
                            catch (Exception ex)
                            {
                                logger.WriteException(ex, path);
                            }
                        }
                    }
                }
                return null;
            };
        }

        /// <summary>Adds folders to the search path of native libraries.</summary>
        internal static void AddUnmanagedLookupFolders(Logger logger, string folder, bool recursive)
        {
            string pathVariable = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            foreach (string path in GetFolders(folder, recursive))
            {
                if (Array.IndexOf(pathVariable.Split(Path.PathSeparator), path) < 0)
                {
                    pathVariable = path + Path.PathSeparator + pathVariable;
                }
            }
            Environment.SetEnvironmentVariable("PATH", pathVariable);
        }

        private static IEnumerable<string> GetFolders(string folder, bool recursive)
        {
            if (string.IsNullOrEmpty(folder))
            {
                yield break;
            }
            string root = Path.IsPathRooted(folder)
                ? folder
                : Path.Combine(Path.GetDirectoryName(typeof(ConsoleSupport).Assembly.Location), folder);
            if (!Directory.Exists(root))
            {
                yield break;
            }
            yield return root;
            if (recursive)
            {
                foreach (string sub in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
                {
                    yield return sub;
                }
            }
        }
    }
}
