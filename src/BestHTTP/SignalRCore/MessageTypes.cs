/*
 * An enum with no members, so no value has a name.
 */
namespace BestHTTP.SignalRCore
{
    public enum MessageTypes
    {
    }
}
