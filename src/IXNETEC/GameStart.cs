/*
 * Builds the game's services once, when the start object wakes: it parses ApplicationDetails.json
 * from the streaming assets folder, then creates each service, registers it with SC and starts it.
 * The order follows the dependencies the constructors show: the database service comes first
 * because UserService is built on it, and UserService must exist before IAPService and before the
 * social service reads its achievement progress.
 */
using System.IO;
using UnityEngine;
using IXNETEC.Services;
using Melsatra;
using Melsatra.Data;
using Melsatra.EventService;
using Melsatra.SocialPlatformService;
using Melsatra.SocialService;

namespace IXNETEC
{
	/// <summary>
	/// The game's start, which Unity wakes with the first scene: it reads the settings, opens the
	/// save, and creates, registers in SC and starts every service.
	/// </summary>
	public class GameStart : MonoBehaviour
	{
		void Awake()
		{
			string settings = File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "ApplicationDetails.json"));
			// A missing settings file makes File.ReadAllText throw, so no service is created at
			// all.
			ApplicationDetails.CurrentDetails = JsonUtility.FromJson<IXNETECApplicationDetails>(settings);
			IXNETECApplicationDetails details = IXNETECApplicationDetails.CurrentDetails;

			TTBSQLiteDatabaseService databaseService = new TTBSQLiteDatabaseService();
			databaseService.Init();
			// Registered under its base type SQLiteDatabaseService, not its own.
			SC.Register<SQLiteDatabaseService>(databaseService);

			UserService userService = new UserService(databaseService);
			SC.Register(userService);

			StatisticsService statisticsService = new StatisticsService();
			SC.Register(statisticsService);
			statisticsService.Init();
			statisticsService.LogInitGame();

			FacebookService facebookService = new FacebookService();
			SC.Register<IFacebookService>(facebookService);
			facebookService.Init(details.GameCode, null);

			SC.Register(new AppsFlyerService());

			IAPService iapService = new IAPService(userService);
			SC.Register(iapService);
			iapService.Init(details.AndroidIapKey);

			SC.Register(new EventService());

			SocialService socialService = new SocialService();
			SC.Register<ISocialService>(socialService);
			socialService.Init(userService.GetAchievementProgress(), (bool success) => Debug.Log("Google Play signed in: " + success));
		}
	}
}
