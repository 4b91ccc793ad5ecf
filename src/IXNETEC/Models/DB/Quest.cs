/*
 * Maps rows of the quest table: a type, a location, a coin unlock amount, a prerequisite quest, a
 * task group id, a reward type and two reward amounts.
 */
using System;
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("quest")]
    public class Quest : IDataAccessObject
    {
        /// <summary>
        /// The key has no AutoIncrement, so QuestId must be set before insert; inserting an id that
        /// already exists violates the primary key constraint.
        /// </summary>
        [PrimaryKey, Column ("quest_id")]
        public int QuestId { get; set; }
        [Column ("type")]
        public string Type { get; set; }
        [Column ("location")]
        public int Location { get; set; }
        [Column ("coin_unlock")]
        public long CoinUnlock { get; set; }
        [Column ("prerequisite_quest_id ")]
        public int PrerequisiteQuestId { get; set; }
        /// <summary>
        /// Has the same column name as the key of task_group.
        /// </summary>
        [Column ("task_group_id")]
        public int TaskGroupId { get; set; }
        [Column ("reward_type")]
        public string RewardType { get; set; }
        [Column ("reward_amount")]
        public long RewardAmount { get; set; }
        [Column ("reward_amount_2")]
        public long RewardAmount2 { get; set; }
    }
}
