/*
 * Base contract for social platforms: initialise with a game code, log in and out, and report
 * login state.
 */
using System;

namespace Melsatra.SocialPlatformService {
    public enum SocialPlatform { Facebook }

    public interface ISocialPlatformService {
		void Init(string gameCode, Action<bool> cb);
        void Login(Action<bool> cb);
        void Logout(Action<bool> cb);

        bool IsLoggedIn { get; }

		SocialPlatform SocialPlatform { get; }
	}
}
