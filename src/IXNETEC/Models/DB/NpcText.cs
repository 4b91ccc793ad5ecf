/*
 * Maps rows of npc_text, text lines tied to a trader id and a text type.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("npc_text")]
    public class NpcText : IDataAccessObject
    {
        [PrimaryKey, Column("npc_text_id"), AutoIncrement]
        public int NpcTextId { get; set; }

        /// <summary>
        /// When the table is created, trader_id and npc_text_type each get an index, which speeds
        /// lookups that filter on them.
        /// </summary>
        [Column("trader_id"), Indexed]
        public int TraderId { get; set; }

        [Column("npc_text_type"), Indexed]
        public string NpcTextType { get; set; }

        [Column("text")]
        public string Text { get; set; }
    }
}
