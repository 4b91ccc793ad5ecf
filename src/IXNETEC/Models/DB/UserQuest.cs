/*
 * Maps user_quest table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_quest")]
	public class UserQuest : IDataAccessObject
	{
		[Column("user_quest_id"),PrimaryKey,AutoIncrement]
		public int UserQuestId { get; set; }
	}
}
