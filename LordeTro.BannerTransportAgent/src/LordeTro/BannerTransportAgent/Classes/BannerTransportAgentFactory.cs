using System.ServiceModel;
using System.Xml.Serialization;

using Microsoft.Exchange.Data.Mime;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Email;
using Microsoft.Exchange.Data.Transport.Routing;
using LordeTro.BannerTransportAgent.Classes;


namespace LordeTro.BannerTransportAgent.Classes 
{
    public delegate bool UpdateDelegate();

    /// <summary>
    /// The factory the Exchange transport host (Install-TransportAgent) loads; it creates the agent for each server.
    /// </summary>
    public sealed class BannerTransportAgentFactory : RoutingAgentFactory
    {
        public override RoutingAgent CreateAgent(SmtpServer server)
        {
            return new BannerTransportAgent(server);
        }
    }

}
