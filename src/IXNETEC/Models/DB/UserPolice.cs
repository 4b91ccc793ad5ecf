/*
 * Maps user_police table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_police")]
	public class UserPolice : IDataAccessObject
	{
		[Column("user_police_id"),PrimaryKey,AutoIncrement]
		public int UserPoliceId { get; set; }
	}
}
