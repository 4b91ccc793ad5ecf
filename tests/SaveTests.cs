/*
 * Checks how save tables are created, upgraded from older layouts and repaired, and where app
 * settings come from. Models collects every data class in the game assembly, so the schema checks
 * cover each table without listing any. Old saves are written with Game.OldSave under a version
 * string and then opened by Game.Launch, which runs the upgrade. Results are read back with SQL
 * against Game.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IXNETEC.Services;
using Melsatra;
using Melsatra.Data;
using SQLite;
using Xunit;

namespace IXNETEC.Tests
{
    public class SaveTests
    {
        /// <summary>
        /// Every concrete class implementing IDataAccessObject counts as a save model, including
        /// ones added later.
        /// </summary>
        static readonly Type[] Models = typeof(UserService).Assembly.GetTypes().Where(t => typeof(IDataAccessObject).IsAssignableFrom(t) && t.IsClass).ToArray();

        /// <summary>
        /// Lists the column names the connection reports for a table; the list is empty when the
        /// table does not exist.
        /// </summary>
        static List<string> Columns(SQLiteConnection db, string table)
        {
            return db.GetTableInfo(table).Select(c => c.Name).ToList();
        }

        static T Scalar<T>(string sql)
        {
            return Game.Save.ExecuteScalar<T>(sql);
        }

        [Fact]
        public void ModelsCreateTheColumnsTheirAttributesName()
        {
            // An in-memory database gives a clean schema built only from the models' attributes.
            using (SQLiteConnection db = new SQLiteConnection(":memory:")) {
                foreach (Type model in Models)
                    db.CreateTable(model);
                Assert.Contains("unique", Columns(db, "mail"));
                Assert.Contains("prerequisite_quest_id ", Columns(db, "quest"));
                Assert.Contains("TextType", Columns(db, "lender_dialogue"));
            }
        }

        [Fact]
        public void NewSaveGetsEveryUserTableAndTheGameData()
        {
            Game.NewDevice();
            string log = Game.Launch();

            // A device with no save is logged as upgraded from nothing to the app version.
            Assert.Contains("Upgrading the save from nothing to " + UnityEngine.Application.version, log);
            foreach (Type model in Models) {
                string table = model.GetCustomAttribute<TableAttribute>().Name;
                // Only tables named with the user_ prefix must exist in a new save.
                if (table.StartsWith("user_"))
                    Assert.True(Columns(Game.Save, table).Count > 0, table);
            }
            // A new save is seeded with game data: eight invite tiers, and 100 gems for player 1.
            Assert.Equal(8, Scalar<int>("SELECT COUNT(*) FROM facebook_invite"));
            Assert.Equal(100, Scalar<int>("SELECT user_gem FROM user_data WHERE user_id = 1"));
        }

        /// <summary>
        /// A save in the 1.2 layout keeps coins, learning and max profit on user_data, one level
        /// per trader and buffs without a map.
        /// </summary>
        const string Save12 =
            "CREATE TABLE user_data (user_id INTEGER PRIMARY KEY, user_coin INTEGER, user_learning INTEGER, max_profit INTEGER);" +
            "INSERT INTO user_data VALUES (1, 1200, 340, 5600);" +
            "CREATE TABLE user_trader (user_trader_id INTEGER PRIMARY KEY, trader_id INTEGER, level INTEGER);" +
            "INSERT INTO user_trader VALUES (1, 3, 7), (2, 8, 2);" +
            "CREATE TABLE user_buff (user_buff_id INTEGER PRIMARY KEY, buff_type TEXT);" +
            "INSERT INTO user_buff VALUES (1, 'None'), (2, 'CoinHold'), (3, 'MajorTrade');" +
            "CREATE TABLE user_tap_event (user_tap_event_id INTEGER PRIMARY KEY, sequence INTEGER);" +
            "INSERT INTO user_tap_event VALUES (1, 4), (2, 9);";

        [Fact]
        public void Save12xComesOutInTheMultiMapLayout()
        {
            Game.NewDevice();
            Game.OldSave("1.2.5", Save12);
            Game.Launch();

            // After the upgrade the player is on map 1, which is owned and holds the old coin,
            // learning and max profit values.
            Assert.Equal(1, Scalar<int>("SELECT world_map_id FROM user_data WHERE user_id = 1"));
            Assert.Equal(1200, Scalar<int>("SELECT user_coin FROM user_world_map WHERE world_map_id = 1"));
            Assert.Equal(340, Scalar<int>("SELECT user_learning FROM user_world_map WHERE world_map_id = 1"));
            Assert.Equal(5600, Scalar<int>("SELECT player_max_coin FROM user_world_map WHERE world_map_id = 1"));
            Assert.True(Scalar<bool>("SELECT is_owned FROM user_world_map WHERE world_map_id = 1"));
            // The tap sequence comes from the tap event row with id 1 (sequence 4), not from the
            // later one.
            Assert.Equal(4, Scalar<int>("SELECT tap_seq_id FROM user_world_map WHERE world_map_id = 1"));
            // Trader 3's old level 7 moves to map 1, and maps 2 to 10 start at level 1.
            Assert.Equal("7 1 1 1 1 1 1 1 1 1", Scalar<string>("SELECT level_wm_1 || ' ' || level_wm_2 || ' ' || level_wm_3 || ' ' || level_wm_4 || ' ' || level_wm_5 || ' ' || level_wm_6 || ' ' || level_wm_7 || ' ' || level_wm_8 || ' ' || level_wm_9 || ' ' || level_wm_10 FROM user_trader_level WHERE trader_id = 3"));
            Assert.Equal(2, Scalar<int>("SELECT level_wm_1 FROM user_trader_level WHERE trader_id = 8"));
            // The upgrade assigns map 0 to the None and CoinHold buffs and map 1 to MajorTrade.
            Assert.Equal("0,0,1", Scalar<string>("SELECT group_concat(world_map_id) FROM (SELECT world_map_id FROM user_buff ORDER BY user_buff_id)"));
        }

        [Fact]
        public void Save15GetsTheKeyAndTutorialRepairsOnce()
        {
            Game.NewDevice();
            Game.OldSave("1.5.0",
                "CREATE TABLE user_world_map (world_map_id INTEGER PRIMARY KEY, is_owned INTEGER, is_key_earned INTEGER);" +
                "INSERT INTO user_world_map VALUES (1, 1, 0), (2, 1, 0), (3, 0, 1);" +
                "CREATE TABLE user_tutorial (user_tutorial_id INTEGER PRIMARY KEY, tutorial_name TEXT, require_tutorial_name TEXT);" +
                "INSERT INTO user_tutorial VALUES (1, 'JapanStartDialog', 'MapTutorial'), (2, 'SpookyStartDialog', 'MapTutorial'), (3, 'ShopTutorial', 'MapTutorial')");
            Game.Launch();

            // Map 1 gets its key, and owned map 2 stays without one.
            Assert.False(Scalar<bool>("SELECT is_key_earned FROM user_world_map WHERE world_map_id = 2"));
            Assert.True(Scalar<bool>("SELECT is_key_earned FROM user_world_map WHERE world_map_id = 1"));
            // The first two tutorials lose their MapTutorial requirement and the shop tutorial
            // keeps it.
            Assert.Equal(",,MapTutorial", Scalar<string>("SELECT group_concat(require_tutorial_name) FROM (SELECT require_tutorial_name FROM user_tutorial ORDER BY user_tutorial_id)"));

            // Last run as the current version: not upgraded again.
            Game.Save.Execute("UPDATE user_tutorial SET require_tutorial_name = 'MapTutorial'");
            // The second launch runs no upgrade, so the requirement written back is not cleared
            // again.
            Assert.DoesNotContain("Upgrading", Game.Launch());
            Assert.Equal(0, Scalar<int>("SELECT COUNT(*) FROM user_tutorial WHERE require_tutorial_name = ''"));
        }

        [Fact]
        public void FailingUpgradeStepIsRolledBackAndLogged()
        {
            Game.NewDevice();
            // A level row the 1.2.x step inserts again makes that step fail.
            Game.OldSave("1.2.0", Save12 + "CREATE TABLE user_trader_level (trader_id INTEGER PRIMARY KEY, level_wm_1 INTEGER);INSERT INTO user_trader_level VALUES (3, 7)");
            string log = Game.Launch();

            // The error is logged and the launch carries on; UserService is still registered
            // afterwards.
            Assert.Contains("Database Upgrade error: UNIQUE constraint failed", log);
            // The failed step's changes are undone together: user_data has no map id and
            // user_world_map has no rows.
            Assert.Equal(0, Scalar<int>("SELECT IFNULL(world_map_id, 0) FROM user_data WHERE user_id = 1"));
            Assert.Equal(0, Scalar<int>("SELECT COUNT(*) FROM user_world_map"));
            Assert.True(SC.TryResolve(out UserService userService));
        }

        [Fact]
        public void SettingsComeFromTheSettingsFile()
        {
            Game.NewDevice();
            Game.Launch();

            IXNETECApplicationDetails details = IXNETECApplicationDetails.CurrentDetails;
            // Every setting is read from the settings file and equals its own key name.
            Assert.Equal("ADCOLONY_APP_ID", details.AdcolonyInfo.AppId);
            Assert.Equal("ADJUST_APP_TOKEN", details.AdjustInfo.AppToken);
            Assert.Equal("ONESIGNAL_APP_ID", details.OneSignalInfo.AppId);
            Assert.Equal("ANDROID_IAP_KEY", BillingStandIn.BillingStore.PublicKey);
        }
    }
}
