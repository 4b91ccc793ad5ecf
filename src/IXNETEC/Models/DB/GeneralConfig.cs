using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    /// <summary>
    /// Game-wide settings in one row.
    /// </summary>
    [Table("general_config")]
    public class GeneralConfig : IDataAccessObject
    {
        [PrimaryKey, Column("general_config_id")]
        public int GeneralConfigId { get; set; }

        /// <summary>
        /// Gems given instead of a trader the player owns already.
        /// </summary>
        [Column("token_gacha_duplicate_gem")]
        public long TokenGachaDuplicateGem { get; set; }
    }
}
