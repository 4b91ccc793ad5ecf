/*
 * Maps rows of the lender table to objects through SQLite4Unity3d attributes, which set the table
 * name and each column name apart from the C# names.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("lender")]
    public class Lender : IDataAccessObject
    {
        /// <summary>
        /// On an ordinary insert SQLite assigns this key.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [Column("lender_id")]
        public int LenderId { get; set; }

        [Column("lender_name")]
        public string LenderName { get; set; }

        [Column("lender_class_type")]
        public int LenderClassType { get; set; }

        [Column("lend_period")]
        public string LendPeriod { get; set; }

        [Column("display_chance")]
        public float DisplayChance { get; set; }
    }
}
