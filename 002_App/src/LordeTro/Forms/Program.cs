using System.IO;
using System.Windows.Forms;

namespace LordeTro.Forms
{
    /// <summary>
    /// Help for the snap-in's forms.
    /// </summary>
    internal static class Program
    {
        /// <summary>The help file beside the snap-in assembly.</summary>
        internal static string HelpFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "BannerTransportAgent.chm"); }
        }

        /// <summary>Opens the help file on the form's own topic.</summary>
        internal static void ShowHelp(this Form form)
        {
            Help.ShowHelp(form, HelpFile, HelpNavigator.KeywordIndex, form.Name);
        }
    }
}
