/*
 * Maps rows of the mail table: a description and mail type, a reward amount, a duration, a chance,
 * and flags for watching ads and for uniqueness.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("mail")]
    public class Mail : IDataAccessObject
    {
        [Column ("mail_id"), PrimaryKey, AutoIncrement]
        public int MailId { get; set; }
        [Column ("description")]
        public string Description { get; set; }
        [Column ("mail_type")]
        public string MailType { get; set; }
        /// <summary>
        /// SQLite4Unity3d stores bool columns such as watch_ads and unique as the integers 0 and 1.
        /// </summary>
        [Column ("watch_ads")]
        public bool WatchAds { get; set; }
        /// <summary>
        /// Amount and chance are floats, stored as SQLite REAL.
        /// </summary>
        [Column ("amount")]
        public float Amount { get; set; }
        [Column ("duration")]
        public int Duration { get; set; }
        [Column ("chance")]
        public float Chance { get; set; }
        [Column ("unique")]
        public bool Unique { get; set; }
    }
}
