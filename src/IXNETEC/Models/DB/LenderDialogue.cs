/*
 * Maps rows of lender_dialogue, each a text of some text type tied to a lender through its
 * lender_id column.
 */
using SQLite4Unity3d;
using Melsatra.Data;
using IXNETEC.Utils;

namespace IXNETEC.Models.DB
{
    [Table("lender_dialogue")]
    public class LenderDialogue : IDataAccessObject
    {
        [PrimaryKey, Column("lender_dialogue_id"), AutoIncrement]
        public int LenderDialogueId { get; set; }
        /// <summary>
        /// Unlike the trader and type keys in npc_text, this lender key has no Indexed attribute.
        /// </summary>
        [Column("lender_id")]
        public int LenderId { get; set; }
        [Column("TextType")]
        public string TextType { get; set; }
        [Column("Text")]
        public string Text { get; set; }
    }
}
