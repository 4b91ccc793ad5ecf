/*
 * Maps rows of news_config, pairing a news type string with a float chance; the news table has a
 * news_type column of the same name.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("news_config")]
    public class NewsConfig : IDataAccessObject
    {
        [PrimaryKey, Column("news_config_id"), AutoIncrement]
        public int NewsConfigId { get; set; }

        [Column("news_type")]
        public string NewsType { get; set; }

        [Column("chance")]
        public float Chance { get; set; }
    }
}
