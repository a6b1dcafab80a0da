namespace LordeTro.BannerTransportAgent.Common
{
    public static class GlobalConst
    {
        public const string TRANSPORT_AGENT_NAME = "BannerTransportAgent";
        public const string MESSAGE_HEADER_AGENT_UBDN_HEADER = "X-LORDETRO-UBDN";
        public const string MESSAGE_SENDER_HEADER = "From";
        public const string MESSAGE_ID_HEADER = "Message-ID";
        public const string MESSAGE_RECIPIENT_REMOVED_FORMAT = "Recipient {0} removed from header {1}";
        public const string MESSAGE_ID_MATCH = "Message id matches ";
        public const string MESSAGE_ID_MISMATCH = "Message id does not match ";
        public const string TRANSPORT_RULE_BANNER_EXCEPTION_ON_HTML = "html";
        public const string ERROR_DETERMINE_EMAIL_MESSAGES = "DetermineEmailMessages failed";
        public const string ERROR_GET_MESSAGE_HEADER = "GetMessageHeader failed";
        public const string ERROR_SET_MESSAGE_HEADER = "SetMessageHeader failed";
        public const string ERROR_REMOVE_MESSAGE_HEADER = "ApplyModifyHeader failed";
    }
}
