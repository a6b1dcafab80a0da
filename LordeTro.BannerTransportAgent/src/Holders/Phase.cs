namespace Holders
{
    // The phases of MatchesTransportRule: the whole message, or one received recipient. Each takes the number the
    // submitted handler passes for it (Constants.Get(308) and Constants.Get(320)), whose stand-in gives back its key.
    public enum Phase
    {
        All = 308,
        Received = 320
    }
}
