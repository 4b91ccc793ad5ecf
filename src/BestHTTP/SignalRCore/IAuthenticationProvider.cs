/*
 * Declares success and failure callbacks for authentication, each receiving the provider, plus an
 * empty provider interface.
 */
namespace BestHTTP.SignalRCore
{
    public delegate void OnAuthenticationSuccededDelegate(IAuthenticationProvider provider);
    public delegate void OnAuthenticationFailedDelegate(IAuthenticationProvider provider, string reason);
}

namespace BestHTTP.SignalRCore
{
    public interface IAuthenticationProvider
    {
    }
}
