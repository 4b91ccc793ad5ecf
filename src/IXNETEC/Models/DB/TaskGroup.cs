/*
 * Maps rows of task_group, each placing a task id in a group id with a type, two type ids and a
 * float task amount.
 */
using System;
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("task_group")]
    public class TaskGroup : IDataAccessObject
    {
        /// <summary>
        /// The key has no AutoIncrement, so each row needs a distinct id set before insert;
        /// group_id is a separate column.
        /// </summary>
        [Column ("task_group_id"), PrimaryKey]
        public int TaskGroupId { get; set; }
        [Column ("group_id")]
        public int GroupId { get; set; }
        [Column ("task_id")]
        public int TaskId { get; set; }
        [Column ("type")]
        public string Type { get; set; }
        [Column ("type_id_1")]
        public int TypeId1 { get; set; }
        [Column ("type_id_2")]
        public int TypeId2 { get; set; }
        [Column ("task_amount")]
        public float TaskAmount { get; set; }
    }
}
