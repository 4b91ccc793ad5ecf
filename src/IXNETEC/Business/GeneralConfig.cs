namespace IXNETEC.Business
{
    public class GeneralConfig
    {
        public long TokenGachaDuplicateGem { get; set; }
    }

    /// <summary>
    /// Where an earned currency came from.
    /// </summary>
    public enum EarnType
    {
        Others
    }
}
