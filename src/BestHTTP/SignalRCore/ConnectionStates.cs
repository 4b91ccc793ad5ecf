namespace BestHTTP.SignalRCore
{
    /// <summary>
    /// Expected order is Initial, Authenticating, Negotiating, Connected, Closed. CloseInitiated is
    /// documented as not implemented, so don't wait for it.
    /// </summary>
    public enum ConnectionStates
    {
        /// <summary>
        /// The connection is preparing to start.
        /// </summary>
        Initial,

        /// <summary>
        /// Authenticating to send requests.
        /// </summary>
        Authenticating,

        /// <summary>
        /// The negotiation process started.
        /// </summary>
        Negotiating,

        /// <summary>
        /// Connected.
        /// </summary>
        Connected,

        /// <summary>
        /// Not implemented.
        /// </summary>
        CloseInitiated,

        /// <summary>
        /// Connection closed gracefully.
        /// </summary>
        Closed
    }
}
