/*
 * Maps rows of the user_news_record table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_news_record")]
	public class UserNewsRecord : IDataAccessObject
	{
		[Column("user_news_record_id"),PrimaryKey,AutoIncrement]
		public int UserNewsRecordId { get; set; }
	}
}
