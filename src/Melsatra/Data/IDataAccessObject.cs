namespace Melsatra.Data
{
    /// <summary>
    /// Marks a class that maps to a table of the save.
    /// </summary>
    public interface IDataAccessObject
    {
    }
}
