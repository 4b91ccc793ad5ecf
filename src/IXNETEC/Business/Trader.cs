namespace IXNETEC.Business
{
    public class Trader
    {
        public int TraderId { get; set; }
        public string TraderName { get; set; }
        public int TraderRank { get; set; }

        /// <summary>
        /// Names the trader's head and body sprites.
        /// </summary>
        public string ImageName { get; set; }
    }

    public class UserTrader
    {
        public Trader Trader { get; set; }
    }
}
