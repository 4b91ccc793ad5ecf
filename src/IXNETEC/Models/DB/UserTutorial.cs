/*
 * Maps one row of user_tutorial: a database-assigned id, the tutorial's name, the name of the
 * tutorial it requires, and an action type string.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_tutorial")]
	public class UserTutorial : IDataAccessObject
	{
		public UserTutorial()
		{
		}
		[PrimaryKey,AutoIncrement,Column("user_tutorial_id")]
		public int UserTutorialId { get; set; }
		[Column("tutorial_name")]
		public string TutorialName { get; set; }
		[Column("require_tutorial_name")]
		public string RequireTutorialName { get; set; }
		[Column("action_type")]
		public string ActionType { get; set; }
	}
}
