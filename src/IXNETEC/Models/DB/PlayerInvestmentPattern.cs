/*
 * Maps rows of player_investment_pattern, each giving for an investment id a pattern number, an
 * accuracy, a change price bound and a count.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("player_investment_pattern")]
    public class PlayerInvestmentPattern : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("player_investment_pattern_id")]
        public int PlayerInvestmentPatternId { get; set; }

        /// <summary>
        /// This column has no Indexed attribute and no declared foreign key.
        /// </summary>
        [Column("investment_id")]
        public int InvestmentId { get; set; }

        [Column("pattern")]
        public int Pattern { get; set; }

        [Column("accuracy")]
        public float Accuracy { get; set; }

        [Column("change_price_bound")]
        public int ChangePriceBound { get; set; }

        [Column("count")]
        public int Count { get; set; }
    }
}
