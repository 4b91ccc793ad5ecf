/*
 * Declares a handler delegate taking a sender and the .NET NotifyCollectionChangedEventArgs.
 */
namespace PlatformSupport.Collections.Specialized
{
    public delegate void NotifyCollectionChangedEventHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e);
}
