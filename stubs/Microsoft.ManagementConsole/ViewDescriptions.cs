// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): descriptions of the views a scope node offers.
using System;

namespace Microsoft.ManagementConsole
{
    public abstract class ViewDescription
    {
        public string DisplayName { get; set; }
    }

    /// <summary>A view made of a Windows Forms control (ControlType) and the view class that drives it (ViewType).</summary>
    public sealed class FormViewDescription : ViewDescription
    {
        public Type ViewType { get; set; }

        public Type ControlType { get; set; }
    }

    public enum MessageViewIcon
    {
        None = 0,
        Error = 1,
        Question = 2,
        Warning = 3,
        Information = 4
    }

    /// <summary>A view that shows only a headline and a message text.</summary>
    public sealed class MessageViewDescription : ViewDescription
    {
        public string Headline { get; set; }

        public string BodyText { get; set; }

        public MessageViewIcon IconId { get; set; }
    }
}
