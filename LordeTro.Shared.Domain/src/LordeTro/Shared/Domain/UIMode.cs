namespace LordeTro.Shared.Domain
{
    public enum UIMode
    {
        /// <summary>
        /// Run the application in console mode. (Use parameters or manual entry.)
        /// </summary>
	    Console,
        
        /// <summary>
        /// Run the application with GUI forms to for data entry.
        /// </summary>
        GraphicalUI,

        /// <summary>
        /// Run PowerShell commands with a host that writes their output to the executor's output.
        /// </summary>
        Interactive,

        /// <summary>
        /// Run PowerShell commands with a host that shows nothing.
        /// </summary>
        LogOnly,
    }
}
