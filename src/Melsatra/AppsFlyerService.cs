using System.Collections.Generic;
using AppsFlyerStandIn;

namespace Melsatra
{
	/// <summary>
	/// Sends the game's analytics events to AppsFlyer.
	/// </summary>
	public class AppsFlyerService
	{
		public void TrackEvent(string eventName, Dictionary<string, string> eventValues)
		{
			AppsFlyerSdk.TrackEvent(eventName, eventValues);
		}
	}
}
