using System;
using System.IO;
using AppsFlyerStandIn;
using BillingStandIn;
using FacebookStandIn;
using IXNETEC;
using IXNETEC.Views;
using Melsatra;
using Melsatra.Data;
using SA.Android.App;
using SA.Android.Content;
using SQLite;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXNETEC.Tests
{
    /// <summary>
    /// Plays Unity's part for the tests: a device with a new data folder, the game's start as Unity
    /// wakes it, and the scene's views.
    /// </summary>
    static class Game
    {
        public const string AppVersionKey = "database_app_version";

        /// <summary>
        /// A new device: an empty data folder and outside services that know nothing yet.
        /// </summary>
        public static string NewDevice()
        {
            FacebookSdk.Reset();
            BillingStore.Reset();
            AppsFlyerSdk.Events.Clear();
            GooglePlayConnection.Reset();
            GooglePlayManager.Reset();
            AndroidSocialGate.Shares.Clear();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ixnetec-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Application.persistentDataPath);
            return Application.persistentDataPath;
        }

        /// <summary>
        /// Launches the game on the current device and returns what it logged.
        /// </summary>
        public static string Launch()
        {
            return Capture(() => new GameObject("GameStart").AddComponent<GameStart>());
        }

        public static string Capture(Action action)
        {
            TextWriter output = Console.Out, error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            Console.SetError(log);
            try {
                action();
            } finally {
                Console.SetOut(output);
                Console.SetError(error);
            }
            return log.ToString();
        }

        /// <summary>
        /// A save made by hand before the game first runs on the device, last run as version.
        /// </summary>
        public static void OldSave(string version, string sql)
        {
            PlayerPrefs.SetString(AppVersionKey, version);
            using (SQLiteConnection db = new SQLiteConnection(Path.Combine(Application.persistentDataPath, "save.db"))) {
                foreach (string statement in sql.Split(';', StringSplitOptions.RemoveEmptyEntries))
                    db.Execute(statement);
            }
        }

        public static SQLiteConnection Save { get { return SC.Resolve<SQLiteDatabaseService>().Connection; } }

        public static ViewManager Scene()
        {
            ViewManager viewManager = new GameObject("ViewManager").AddComponent<ViewManager>();
            viewManager.EarnTraderOverlayView.gameObject.SetActive(false);
            viewManager.EarnCurrencyPanelView.gameObject.SetActive(false);
            viewManager.TraderMenuPanelView.gameObject.SetActive(false);
            return viewManager;
        }

        public static T View<T>(ViewManager viewManager) where T : Component
        {
            T view = new GameObject(typeof(T).Name).AddComponent<T>();
            view.transform.SetParent(viewManager.transform, false);
            return view;
        }
    }
}
