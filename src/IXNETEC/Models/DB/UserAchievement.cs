using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	/// <summary>
	/// The player's progress per achievement, keyed by the social service's achievement id.
	/// </summary>
	[Table("user_achievement")]
	public class UserAchievement : IDataAccessObject
	{
		[Column("social_achievement_id"),PrimaryKey]
		public string SocialAchievementId { get; set; }
		[Column("progress")]
		public float Progress { get; set; }
	}
}
