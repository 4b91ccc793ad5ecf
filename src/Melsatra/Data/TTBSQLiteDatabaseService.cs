/*
 * Upgrades the SQLite schema and data from a previous app version. It first creates every user
 * table in one committed transaction, then runs version-specific data migrations, each in its own
 * transaction. Any exception is logged and followed by a rollback.
 */
using System.Collections.Generic;
using IXNETEC.Models.DB;
using UnityEngine;

namespace Melsatra.Data 
{
    public class TTBSQLiteDatabaseService : SQLiteDatabaseService
    {
		public TTBSQLiteDatabaseService() {
		}
		
		/// <summary>
		/// previousVersion is treated as major, minor and patch only when it has exactly three
		/// entries; any other count skips both migration blocks, so only the table creation runs.
		/// </summary>
		public override void Upgrade(IList<int> previousVersion)
		{
			try 
			{
				// The table creation is committed before the migrations, so user_world_map and
				// user_trader_level exist when the later statements write to them.
				Connection.BeginTransaction();
			
				Connection.CreateTable<UserAchievement>();
				Connection.CreateTable<UserBuff>();
				Connection.CreateTable<UserData>();
				Connection.CreateTable<UserDecoration>();
				Connection.CreateTable<UserDecorationTrader>();
				Connection.CreateTable<UserDecorationType>();
				Connection.CreateTable<UserInvestmentRecord>();
				Connection.CreateTable<UserMail>();
				Connection.CreateTable<UserNewsRecord>();
				Connection.CreateTable<UserPlayer>();
				Connection.CreateTable<UserPlayerInvestment>();
				Connection.CreateTable<UserPolice>();
				Connection.CreateTable<UserRecommendTrader>();
				Connection.CreateTable<UserSkill>();
				Connection.CreateTable<UserStats>();
				Connection.CreateTable<UserStoreProductBundle>();
				Connection.CreateTable<UserTapEvent>();
				Connection.CreateTable<UserTrader>();
				Connection.CreateTable<UserTraderInvestment>();
				Connection.CreateTable<UserTraderSpot>();
				Connection.CreateTable<UserTutorial>();
				Connection.CreateTable<UserPlayerCustom>();
				Connection.CreateTable<UserWorldMap>();
				Connection.CreateTable<UserTraderLevel>();

				Connection.CreateTable<UserInvestor>();
				Connection.CreateTable<UserIndexChart>();
				Connection.CreateTable<UserIndexCompany>();

				Connection.CreateTable<UserStoreProduct>();
				Connection.CreateTable<UserLendRecord>();
				Connection.CreateTable<UserLender>();
				Connection.CreateTable<UserLendChart>();

				Connection.CreateTable<UserQuest>();
				Connection.CreateTable<UserTask>();
				
				Connection.Commit();
				
				// Example: [1, 2, 4] runs both blocks below, while [1, 5, 0] runs only the second.
				if (previousVersion.Count == 3) 
				{
					// This block must run before the next one, because it creates the
					// user_world_map row for map 1 that the key-earned update reads.
					if (previousVersion[0] == 1 && previousVersion[1] == 2)
					{
						Debug.Log("upgrade from 1.2.x");
						Connection.BeginTransaction();
						
						// Every row that already exists is assigned to world map 1.
						Connection.Execute("UPDATE user_data SET world_map_id = 1, user_token = 0, world_map_button_active=0;", new object[] { });
						Connection.Execute("UPDATE user_decoration_type SET world_map_id = 1;", new object[] { });
						Connection.Execute("UPDATE user_skill SET world_map_id = 1;", new object[] { });
						Connection.Execute("UPDATE user_tap_event SET world_map_id = 1;", new object[] { });
						Connection.Execute("UPDATE user_trader_investment SET world_map_id = 1, investment_type = 0;", new object[] { });
						Connection.Execute("UPDATE user_trader_spot SET world_map_id = 1;", new object[] { });
						// Buffs other than None and CoinHold go to map 1, and those two go to map
						// 0. A row whose buff_type is NULL matches neither statement.
						Connection.Execute("UPDATE user_buff SET world_map_id = 1 WHERE buff_type != 'None' AND buff_type != 'CoinHold';");
						Connection.Execute("UPDATE user_buff SET world_map_id = 0 WHERE buff_type = 'None' OR buff_type = 'CoinHold';");
						// Each trader's current level becomes its map 1 level, and maps 2 to 10
						// start at level 1.
						Connection.Execute("INSERT INTO user_trader_level (trader_id, level_wm_1, level_wm_2, level_wm_3, level_wm_4, level_wm_5, level_wm_6, level_wm_7, level_wm_8, level_wm_9, level_wm_10) SELECT trader_id, level, 1, 1, 1, 1, 1, 1, 1, 1, 1 FROM user_trader;");
						// Only the row for user_id 1 seeds map 1. It is marked as owned, and
						// max_profit is copied into player_max_coin.
						Connection.Execute("INSERT INTO user_world_map (world_map_id, user_coin, user_learning, is_owned, player_max_coin) SELECT 1, user_coin, user_learning, 1, max_profit FROM user_data WHERE user_id = 1;");
						// This runs after the insert above, so the map 1 row exists for the
						// update.
						Connection.Execute("UPDATE user_world_map SET tap_seq_id = (SELECT sequence FROM user_tap_event WHERE user_tap_event_id = 1) WHERE world_map_id = 1;");
						
						Connection.Commit();
					}

					if (previousVersion[0] == 1 && previousVersion[1] >= 2 && previousVersion[1] <= 9)
					{
						Connection.BeginTransaction();

                        //Fix key earned
                        Connection.Execute("UPDATE user_world_map SET is_key_earned = (SELECT is_owned FROM user_world_map WHERE world_map_id = 3) WHERE world_map_id = 2;");
						// Each map's is_key_earned is copied from the is_owned value of the next
						// map.
						Connection.Execute("UPDATE user_world_map SET is_key_earned = (SELECT is_owned FROM user_world_map WHERE world_map_id = 2) WHERE world_map_id = 1;");

						// Clears the prerequisite tutorial of the two start dialogs.
						Connection.Execute("UPDATE user_tutorial SET require_tutorial_name = '' WHERE tutorial_name = 'JapanStartDialog' OR tutorial_name = 'SpookyStartDialog';");

						Connection.Commit();
					}
				}
			}
			catch (System.Exception e) 
			{
				// The exception is not rethrown, so the caller continues after the log message and
				// the rollback.
				Debug.LogError("Database Upgrade error: " + e.Message);
				Connection.Rollback();
			}
			
		}
		
	
    }
}
