using System;
using System.Reflection;
using LordeTro.Shared.Infrastructure;

namespace App.Licensing
{
    internal static class ExceptionHandler
    {
        /// <summary>Writes the exception to the log, with the module and the method where it was caught.</summary>
        internal static void LogException(MethodBase method, Exception ex, string moduleId)
        {
            Logger.Instance.WriteException(ex, string.Format("[{0}] {1}.{2}", moduleId, method.DeclaringType == null ? string.Empty : method.DeclaringType.Name, method.Name));
        }
    }
}
