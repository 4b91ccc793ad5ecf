/*
 * Maps rows of lender_refresh, each pairing an integer popularity with an integer refresh time
 * under an auto-incremented key.
 */
using SQLite4Unity3d;
using Melsatra.Data;
using UnityEngine;
using IXNETEC.Utils;

namespace IXNETEC.Models.DB
{
    [Table("lender_refresh")]
    public class LenderRefresh : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement]
        [Column("lender_refresh_id")]
        public int LenderRefreshId { get; set; }

        [Column("popularity")]
        public int Popularity { get; set; }

        /// <summary>
        /// Stored as a plain int; this mapping does not fix the unit of time.
        /// </summary>
        [Column("refresh_time")]
        public int RefreshTime { get; set; }
    }
}
