/*
 * Value type carrying one invocation: message type, id, target, arguments and nonblocking flag.
 */
namespace BestHTTP.SignalRCore.Messages
{
    public struct InvocationMessage
    {
        public MessageTypes type;
        public string invocationId;
        public bool nonblocking;
        public string target;
        public object[] arguments;
    }
}
