/*
 * Maps user_mail table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_mail")]
	public class UserMail : IDataAccessObject
	{
		[Column("user_mail_id"),PrimaryKey,AutoIncrement]
		public int UserMailId { get; set; }
	}
}
