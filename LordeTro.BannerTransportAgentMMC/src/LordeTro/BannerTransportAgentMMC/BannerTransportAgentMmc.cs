/*
 * Defines the MMC snap-in. The constructor registers assembly lookup folders and resolvers, the
 * small image list and a temporary root node with one form view. OnShowInitializationWizard shows
 * a login dialog and, on OK, puts a single rules node under the current root. OnInitialize
 * replaces the root with a transport node built from the result of reloading the endpoint
 * configuration. Every method here catches and logs its exceptions, so none of them reaches MMC.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Licensing;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgentMMC.CustomControls;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgentMMC
{
	[SnapInSettings("{D2027174-494E-4b4a-A7F2-077540CE2180}", DisplayName = "Example Mail Tools Transport Agent Management", Description = "Example Mail Tools Transport Agent Management", Vendor = "Example Mail Tools", LicenseFile = "EULA.rtf")]
	[SnapInAbout("About.dll", IconId = 5, DisplayNameId = 1, DescriptionId = 2, VendorId = 3, VersionId = 4, SmallFolderBitmapId = 7, LargeFolderBitmapId = 6, ApplicationBaseRelative = true)]
    [SnapInHelpTopic("XtraBanner.chm", ApplicationBaseRelative = true)]
	[SnapInLinkedHelpTopic("XtraBanner.chm", ApplicationBaseRelative = true)]
    public sealed class BannerTransportAgentMmc : SnapIn
	{
		#region C'tor

		public BannerTransportAgentMmc()
		{
		    try
		    {
                // Folder and resolver registration comes first, ahead of the image, node and view
                // setup that may load types from other assemblies.
                const string searchPath = "BannerTransportAgentDll";
                ConsoleSupport.AddLookupFolders(Logger.Instance, searchPath);
                ConsoleSupport.AddAssemblyResolvers(Logger.Instance);
                ConsoleSupport.AddLookupFolders(Logger.Instance, Constants.RootPath, true);
                ConsoleSupport.AddUnmanagedLookupFolders(Logger.Instance, Constants.RootPath, true);
                ConsoleSupport.AddLookupFolders(Logger.Instance, Environment.CurrentDirectory, false);
                ConsoleSupport.AddLookupFolders(Logger.Instance, Constants.BannerStore, false);

                // Register common images.
                SmallImages.TransparentColor = Color.Magenta;
                // The position of each image in SmallImages is the index nodes use to refer to it,
                // so inserting or reordering images shifts every later index.
                SmallImages.Add(Resources.Image01);
                SmallImages.Add(Resources.Image02);
                SmallImages.Add(Resources.Image03);
                SmallImages.Add(Resources.Image04);
                SmallImages.Add(Resources.Image05);
                SmallImages.Add(Resources.Image06);
                SmallImages.Add(Resources.Image07);
                SmallImages.Add(Resources.Image08);
                SmallImages.Add(Resources.Image09);
                SmallImages.Add(Resources.Image01);
                SmallImages.Add(Resources.Image10);
                SmallImages.Add(Resources.Image11);
                SmallImages.Add(Resources.Image12);
                SmallImages.Add(Resources.Image13);
                SmallImages.Add(Resources.Image14);

                // A plain ScopeNode serves as the root until OnInitialize swaps in a
                // TransportScopeNode.
                RootNode = new ScopeNode();

			    RootNode.DisplayName = EncodedStringTable.ReadString(33770);
                RootNode.HelpTopic = EncodedStringTable.ReadString(8212);

                // Specify which managed viewpages to load for the root node within your snap-in.
                var viewDescription = new FormViewDescription();
			    viewDescription.DisplayName = EncodedStringTable.ReadString(29472);
                // ViewType is the MMC form view and ControlType is the WinForms control it hosts;
                // MMC creates both when the view is shown.
                viewDescription.ViewType = typeof(RulesSelectionFormView);
                viewDescription.ControlType = typeof(RulesSelectionControl);

                RootNode.ViewDescriptions.Add(viewDescription);
                // Index 0 is the view just added, so it opens by default.
                RootNode.ViewDescriptions.DefaultIndex = 0;
			}
			catch (Exception e)
			{
				// The message, stack trace and source are logged, and the snap-in is still
				// constructed with whatever setup finished before the failure.
				Logger.Instance.Error(EncodedStringTable.ReadString(33791) + e.Message + EncodedStringTable.ReadString(1893) + e.StackTrace + EncodedStringTable.ReadString(1898) + e.Source);
			}
		}

		#endregion

		#region Initialization & State Persistence methods

        /// <summary>
        /// Initialization. 
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                // The reload result is passed on as the connection state. If the reload throws,
                // the overload is never called and the root stays as the constructor built it.
                OnInitialize(MailAddressHelper.ReloadEndpointConfiguration());
            }
            catch (Exception e)
            {
                Logger.Instance.Error(EncodedStringTable.ReadString(33507) + e.Message + EncodedStringTable.ReadString(1893) + e.StackTrace + EncodedStringTable.ReadString(1898) + e.Source);
            }
        }

        /// <summary>
        /// Replaces the root node of this snap-in with the transport node.
        /// </summary>
        /// <param name="isConnected">Whether the configuration point service is reachable; handed to the transport node.</param>
        private void OnInitialize(bool isConnected)
        {
			try
			{
			    // Replacing RootNode drops the constructor's root and its form view, so only the
			    // transport node's own views and children apply from here on.
			    RootNode = new TransportScopeNode(isConnected);

			    RootNode.DisplayName = Constants.FrameworkAgentMmcDisplayName;

                RootNode.HelpTopic = EncodedStringTable.ReadString(8212);
			}
			catch (Exception e)
			{
				Logger.Instance.Error(EncodedStringTable.ReadString(33689) + e.Message + EncodedStringTable.ReadString(1893) + e.StackTrace + EncodedStringTable.ReadString(1898) + e.Source);
			}
        }

        /// <summary>  
        /// Shows the snap-in initialization wizard if necessary.
        /// </summary>
        /// <returns>
        /// true if initialization wizard was successfully completed, otherwise false.
        /// </returns>
        protected override bool OnShowInitializationWizard()
        {
            try
            {
                var dialog = new LoginForm();
                // The login form is shown modally with the console as parent, and only
                // DialogResult.OK counts as completing the wizard.
                if (Console.ShowDialog(dialog) == DialogResult.OK)
                {
                    // Clearing first means a repeated successful login leaves just one rules node
                    // under the root.
                    RootNode.Children.Clear();
                    RootNode.Children.Add(new RulesScopeNode());

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(EncodedStringTable.ReadString(33584) + e.Message + EncodedStringTable.ReadString(1893) + e.StackTrace + EncodedStringTable.ReadString(1898) + e.Source);
                // A failure is reported to MMC as a wizard that did not complete.
                return false;
            }
        }

	    #endregion
    }
}
