/*
 * Declares a generic interface with no members, usable only as a type.
 */
namespace BestHTTP.Futures
{
    public interface IFuture<T>
    {
    }
}
