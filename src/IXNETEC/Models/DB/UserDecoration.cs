/*
 * Maps rows of the user_decoration table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_decoration")]
	public class UserDecoration : IDataAccessObject
	{
		[Column("user_decoration_id"),PrimaryKey,AutoIncrement]
		public int UserDecorationId { get; set; }
	}
}
