using System;

namespace Melsatra.AdsService {
	public interface IAdsService {
		void Init(IAdsConfig config, bool showDebug);

		/// <summary>
		/// HasAds and PlayAd take the same param, so check availability with the value you will
		/// play.
		/// </summary>
		bool HasAds(string param);

		void PlayAd(string param, Action<bool> cb);

		// (For IronSource) Got to call this function in case user doesn't play ads for a long time.
		void RequestAds();
	}
}
