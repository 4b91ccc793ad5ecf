/*
 * Maps rows of lender_class_type_unlock, each a lender class type with a name, a description and a
 * requirement given as a type string plus an amount.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("lender_class_type_unlock")]
    public class LenderClassTypeUnlock : IDataAccessObject
    {
        /// <summary>
        /// The class type is the auto-incremented key, so a new row gets its number from SQLite on
        /// insert; no constraint here ties it to other lender_class_type columns.
        /// </summary>
        [AutoIncrement, Column("lender_class_type"), PrimaryKey]
        public int LenderClassType { get; set; }
        [Column("lender_class_name")]
        public string LenderClassName { get; set; }
        [Column("lender_class_description")]
        public string LenderClassDescription { get; set; }
        [Column("requirement_type")]
        public string RequirementType { get; set; }
        [Column("requirement_amount")]
        public long RequirementAmount { get; set; }
    }
}
