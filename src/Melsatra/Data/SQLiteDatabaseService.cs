using System.Collections.Generic;
using System.IO;
using SQLite4Unity3d;
using UnityEngine;

namespace Melsatra.Data
{
    /// <summary>
    /// Opens the player's save, fills a new one from the game data that ships with the game, and
    /// upgrades it when another version of the app ran last.
    /// </summary>
    public class SQLiteDatabaseService
    {
        const string AppVersionKey = "database_app_version";

        public SQLiteConnection Connection { get; private set; }

        public void Init()
        {
            string path = Path.Combine(Application.persistentDataPath, "save.db");
            bool isNew = !File.Exists(path);
            Directory.CreateDirectory(Application.persistentDataPath);
            Connection = new SQLiteConnection(path);

            string lastVersion = isNew ? "" : PlayerPrefs.GetString(AppVersionKey);
            if (lastVersion != Application.version)
            {
                // A new save gets an empty version, so only the tables are created.
                List<int> previousVersion = new List<int>();
                if (lastVersion.Length > 0)
                {
                    foreach (string part in lastVersion.Split('.'))
                        previousVersion.Add(int.Parse(part));
                }
                Debug.Log("Upgrading the save from " + (lastVersion.Length > 0 ? lastVersion : "nothing") + " to " + Application.version);
                Upgrade(previousVersion);
                PlayerPrefs.SetString(AppVersionKey, Application.version);
            }

            if (isNew)
            {
                string gameData = File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "GameData.sql"));
                Connection.RunInTransaction(() => {
                    if (SQLitePCL.raw.sqlite3_exec(Connection.Handle, gameData) != SQLitePCL.raw.SQLITE_OK)
                        throw SQLiteException.New(SQLite3.Result.Error, SQLitePCL.raw.sqlite3_errmsg(Connection.Handle).utf8_to_string());
                });
            }
        }

        public virtual void Upgrade(IList<int> previousVersion)
        {
        }
    }
}
