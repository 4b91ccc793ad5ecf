using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    /// <summary>
    /// Trader definitions; image_name names the trader's head and body sprites.
    /// </summary>
    [Table("trader")]
    public class Trader : IDataAccessObject
    {
        [PrimaryKey, Column("trader_id")]
        public int TraderId { get; set; }

        [Column("trader_name")]
        public string TraderName { get; set; }

        [Column("trader_rank")]
        public int TraderRank { get; set; }

        [Column("image_name")]
        public string ImageName { get; set; }
    }
}
