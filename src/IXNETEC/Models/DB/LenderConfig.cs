/*
 * Maps rows of lender_config, each holding for a currency and lender class type a chance, lend
 * amount limits, lend portion and period count ranges, and an interest return period.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("lender_config")]
    public class LenderConfig : IDataAccessObject
    {

        /// <summary>
        /// Auto-incremented key assigned by SQLite on insert.
        /// </summary>
        [AutoIncrement, PrimaryKey, Column("lender_config_id")]
        public int LenderConfigId { get; set; }
        [Column("currency")]
        public string Currency { get; set; }
        /// <summary>
        /// Has the same column name as the lender_class_type columns of lender and
        /// lender_class_type_unlock, but no foreign key is declared.
        /// </summary>
        [Column("lender_class_type")]
        public int LenderClassType { get; set; }
        [Column("chance")]
        public float Chance { get; set; }
        [Column("lend_period")]
        public string LendPeriod { get; set; }
        /// <summary>
        /// Amounts are long, so they map to 64-bit SQLite integers and hold values above the int
        /// limit of 2,147,483,647.
        /// </summary>
        [Column("min_lend_amount")]
        public long MinLendAmount { get; set; }
        [Column("investment_cap")]
        public long InvestmentCap { get; set; }
        /// <summary>
        /// Minimum and maximum portions are separate float columns; the mapping does not keep the
        /// minimum at or below the maximum.
        /// </summary>
        [Column("min_lend_portion")]
        public float MinLendPortion { get; set; }
        [Column("max_lend_portion")]
        public float MaxLendPortion { get; set; }
        [Column("min_period_count")]
        public int MinPeriodCount { get; set; }
        [Column("max_period_count")]
        public int MaxPeriodCount { get; set; }
        [Column("interest_return_period")]
        public int InterestReturnPeriod { get; set; }
    }
}
