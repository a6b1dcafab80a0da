// Plain stand-in for the MMC 3.0 host (mmc.exe's own part): what the console does with a snap-in, for a host
// program to call: initialise it, open a node's view, and run the actions that the user picks.
using System;

namespace Microsoft.ManagementConsole.Advanced
{
    public static class SnapInHost
    {
        public static void Initialize(SnapIn snapIn)
        {
            snapIn.OnInitialize();
        }

        public static bool ShowInitializationWizard(SnapIn snapIn)
        {
            return snapIn.OnShowInitializationWizard();
        }

        /// <summary>Creates the node's default view when it is a form view: its control, then the view, then both initialised.</summary>
        public static FormView CreateFormView(ScopeNode node)
        {
            if (node.ViewDescriptions.Count == 0)
            {
                return null;
            }
            var description = node.ViewDescriptions[node.ViewDescriptions.DefaultIndex] as FormViewDescription;
            if (description == null)
            {
                return null;
            }
            var control = (System.Windows.Forms.Control)Activator.CreateInstance(description.ControlType);
            var view = (FormView)Activator.CreateInstance(description.ViewType);
            view.ScopeNode = node;
            view.Control = control;
            ((IFormViewControl)control).Initialize(view);
            view.OnInitialize(new AsyncStatus());
            return view;
        }

        public static void RunAction(ScopeNode node, SyncAction action)
        {
            node.OnSyncAction(action, new SyncStatus());
        }

        public static void RunAction(View view, SyncAction action, bool onSelection)
        {
            if (onSelection)
            {
                view.OnSyncSelectionAction(action, new SyncStatus());
            }
            else
            {
                view.OnSyncAction(action, new SyncStatus());
            }
        }

        public static void Refresh(View view)
        {
            view.OnRefresh(new AsyncStatus());
        }

        public static void Delete(View view)
        {
            view.OnDelete(new SyncStatus());
        }
    }
}
