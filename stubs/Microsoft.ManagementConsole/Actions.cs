// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): the items of the actions pane and context menus.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.ManagementConsole
{
    public abstract class ActionsPaneItem
    {
        public object Tag { get; set; }
    }

    /// <summary>An action that the console runs on the snap-in's thread (OnSyncAction / OnSyncSelectionAction).</summary>
    public class SyncAction : ActionsPaneItem
    {
        public SyncAction(string displayName, string description, int imageIndex, object tag)
        {
            DisplayName = displayName;
            Description = description;
            ImageIndex = imageIndex;
            Tag = tag;
        }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public int ImageIndex { get; set; }
    }

    public sealed class ActionSeparator : ActionsPaneItem
    {
    }

    public sealed class ActionsPaneItemCollection : Collection<ActionsPaneItem>
    {
    }

    [Flags]
    public enum StandardVerbs
    {
        None = 0,
        Properties = 0x20
    }

    public sealed class AsyncStatus
    {
    }

    public sealed class SyncStatus
    {
    }

    public sealed class WritableSharedData
    {
    }
}
