using System.ServiceModel;
using System.Xml.Serialization;

using Microsoft.Exchange.Data.Common;
using Microsoft.Exchange.Data.Mime;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Email;
using Microsoft.Exchange.Data.Transport.Routing;
using Microsoft.Exchange.Data.Transport.Smtp;
using LordeTro.BannerTransportAgent.Classes;


namespace LordeTro.BannerTransportAgent.Classes 
{
    public delegate bool UpdateDelegate();

}
