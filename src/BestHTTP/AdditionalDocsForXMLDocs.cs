using System;

#region BestHTTP.Core

namespace BestHTTP
{
    /// <summary>
    /// Why a request is sent again; None means no retry.
    /// </summary>
    internal enum RetryCauses
    {
        None,

        /// <summary>
        /// A connection was tried to reuse, but the plugin needed to reconnect to the remote server.  
        /// </summary>
        Reconnect,

        /// <summary>
        /// Authentication needed.
        /// </summary>
        Authenticate,

        /// <summary>
        /// Proxy Authentication needed
        /// </summary>
        ProxyAuthenticate
    }
}

#endregion

#region BestHTTP.Futures

namespace BestHTTP.Futures
{
    /// <summary>
    /// Value and error callbacks get only the result or the exception; FutureCallback gets the
    /// whole future.
    /// </summary>
    public delegate void FutureValueCallback<T>(T value);
    public delegate void FutureErrorCallback(Exception error);
    public delegate void FutureCallback<T>(IFuture<T> future);

    /// <summary>
    /// A future waits in Pending, runs in Processing, and ends in either Success or Error.
    /// </summary>
    public enum FutureState
    {
        /// <summary>
        /// Default state of a future, waiting for one of the handlers to be registered.
        /// </summary>
        Pending,

        /// <summary>
        /// Future's task is being executed.
        /// </summary>
        Processing,

        /// <summary>
        /// Resut of the future is available. Return the value with Future.Value.
        /// </summary>
        Success,

        /// <summary>
        /// An exception is occured. Get the exception with Future.Error.
        /// </summary>
        Error
    }
}

#endregion
