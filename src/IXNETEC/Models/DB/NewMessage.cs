using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    /// <summary>
    /// The game's texts, translated, keyed by message_key.
    /// </summary>
    [Table("new_message")]
    public class NewMessage : IDataAccessObject
    {
        [PrimaryKey, Column("message_key")]
        public string MessageKey { get; set; }

        [Column("text")]
        public string Text { get; set; }
    }
}
