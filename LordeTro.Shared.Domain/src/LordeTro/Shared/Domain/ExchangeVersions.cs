namespace LordeTro.Shared.Domain
{
    /// <summary>
    /// The type of Exchange server
    /// </summary>	
    public enum ExchangeVersions
    {
        // Starting with Exchange2003 as we have no support for Exchange older than that.

        /// <summary>
        /// Exchange Server 2003 type server
        /// </summary>
        ExchangeServer2003,

        /// <summary>
        /// Exchange Server 2007, RTM type server
        /// </summary>
        ExchangeServer2007,

        /// <summary>
        /// Exchange Server 2007, SP1 type server
        /// </summary>
        ExchangeServer2007Sp1,

        /// <summary>
        /// Exchange Server 2007, SP2 type server
        /// </summary>
        ExchangeServer2007Sp2,
        
        /// <summary>
        /// Exchange Server 2007, SP3 type server
        /// </summary>
        ExchangeServer2007Sp3,

        /// <summary>
        /// Exchange Server 2010, RTM type server
        /// </summary>
        ExchangeServer2010,

        /// <summary>
        /// Exchange Server 2010, SP1 type server
        /// </summary>
        ExchangeServer2010Sp1,
        
        /// <summary>
        /// Exchange Server 2013, RTM type server
        /// </summary>
        ExchangeServer2013,

        /// <summary>
        /// The latest ExchangeServer version of Microsoft Exchange Server.  
        /// Currently maps to ExchangeVersions.ExchangeServer2013.
        /// </summary>
        ExchangeServerLatest = ExchangeServer2013,

        Unknown,

        All
    }
}
