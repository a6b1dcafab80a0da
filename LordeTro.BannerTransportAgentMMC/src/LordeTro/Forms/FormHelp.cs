using System.IO;
using System.Windows.Forms;
using LordeTro.BannerTransportAgentMMC;

namespace LordeTro.Forms
{
    /// <summary>
    /// Help for the snap-in's forms.
    /// </summary>
    internal static class FormHelp
    {
        /// <summary>The help file beside the snap-in assembly.</summary>
        internal static string HelpFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(FormHelp).Assembly.Location), MMCHelp.MMCHelpFile); }
        }

        /// <summary>Opens the help file on the form's own topic.</summary>
        internal static void ShowHelp(this Form form)
        {
            Help.ShowHelp(form, HelpFile, HelpNavigator.KeywordIndex, form.Name);
        }
    }
}
