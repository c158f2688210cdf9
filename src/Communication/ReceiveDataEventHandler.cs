namespace ELLATRO.Communication
{
    /// <summary>
    /// Raised by CommunicationWrapper when bytes arrive while no command waits for a reply; the
    /// bytes are in LatestReceivedBuf.
    /// </summary>
    public delegate void ReceiveDataEventHandler(object sender);
}
