/*
 * Defines the transport contract: a transport reports its transfer mode, type, state and error
 * reason, is started and stopped with StartConnect and StartClose, sends raw bytes, and raises
 * OnStateChanged with two TransportStates values.
 */
using System;

namespace BestHTTP.SignalRCore
{
    public enum TransportTypes
    {
        WebSocket
    }
    
    public enum TransportStates
    {
        Initial,
        Connecting,
        Connected,
        Closing,
        Failed,
        Closed
    }

    public enum TransferModes
    { 
        Binary,
        Text   //AKA Non-Binary
    }

    public interface ITransport
    {
        TransferModes TransferMode { get; }
        TransportTypes TransportType { get; }

        TransportStates State { get; }
        string ErrorReason { get; }
        
        void StartConnect();
        void StartClose();

        void Send(byte[] msg);
        event Action<TransportStates, TransportStates> OnStateChanged;
    }
}
