/*
 * Maps rows of the news table, each with a description, a news type, an investment id and an
 * integer price change factor.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("news")]
    public class News : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement]
        [Column("news_id")]
        public int NewsId { get; set; }

        [Column("description")]
        public string Description { get; set; }

        [Column("news_type")]
        public string NewsType { get; set; }

        [Column("investment_id")]
        public int InvestmentId { get; set; }

        /// <summary>
        /// Stored as int, so a factor can only be a whole number.
        /// </summary>
        [Column("price_change_factor")]
        public int PriceChangeFactor { get; set; }

    }
}
