/*
 * Maps rows of task_list, pairing a task id key with a task type string.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("task_list")]
    public class TaskList : IDataAccessObject
    {
        /// <summary>
        /// The key has no AutoIncrement, so TaskId must be set before insert.
        /// </summary>
        [Column("task_id"), PrimaryKey]
        public int TaskId { get; set; }
        [Column("task_type")]
        public string TaskType { get; set; }
    }
}
