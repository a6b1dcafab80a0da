using Microsoft.Exchange.Data.Transport.Email;

namespace LordeTro.BannerTransportAgent.Common.Helpers
{
    public static class MimeHelper
    {
        /// <summary>
        /// Writes the changes made to the message's MIME parts into the message.
        /// </summary>
        public static void Commit(EmailMessage message)
        {
            message.Normalize();
        }
    }
}
