/*
 * Maps rows of player_investment, each an investment with a name, description and icon, an indexed
 * type, an unlock cost in some currency, price bounds with an accuracy and a change step, lot
 * limits, a coin portion cap, a refresh time and a world map id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("player_investment")]
    public class PlayerInvestment : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("player_investment_id")]
        public int PlayerInvestmentId { get; set; }

        [Column("investment_name")]
        public string InvestmentName { get; set; }

        [Column("investment_description")]
        public string InvestmentDescription { get; set; }

        [Column("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Indexed when the table is created, so lookups by investment type can use the index.
        /// </summary>
        [Column("investment_type"), Indexed]
        public string InvestmentType { get; set; }

        [Column("unlock_currency_type")]
        public string UnlockCurrencyType { get; set; }

        /// <summary>
        /// Unlock cost is long, stored as a 64-bit SQLite integer.
        /// </summary>
        [Column("unlock_currency_amount")]
        public long UnlockCurrencyAmount { get; set; }

        /// <summary>
        /// Prices are C# floats, so once in memory they keep about seven significant digits.
        /// </summary>
        [Column("max_price")]
        public float MaxPrice { get; set; }

        [Column("min_price")]
        public float MinPrice { get; set; }

        [Column("accuracy_price")]
        public float AccuracyPrice { get; set; }

        [Column("change_price_unit")]
        public float ChangePriceUnit { get; set; }

        /// <summary>
        /// Lot and max lot are separate int columns; the mapping does not keep lot at or below max
        /// lot.
        /// </summary>
        [Column("lot")]
        public int Lot { get; set; }

        [Column("max_lot")]
        public int MaxLot { get; set; }

        [Column("max_coin_portion")]
        public float MaxCoinPortion { get; set; }

        [Column("investment_refresh_time")]
        public int InvestmentRefreshTime { get; set; }

        [Column("world_map_id")]
        public int WorldMapId { get; set; }
    }
}
