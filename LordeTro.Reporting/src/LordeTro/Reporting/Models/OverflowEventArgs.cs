using System;

namespace LordeTro.Reporting.Models
{
    public class OverflowEventArgs : EventArgs
    {
    }
}
