using System;

namespace Melsatra
{
	/// <summary>
	/// The app's settings, read at start from the settings file that ships with the game.
	/// </summary>
	[Serializable]
	public class ApplicationDetails
	{
		public static ApplicationDetails CurrentDetails { get; set; }

		public string GameCode;
		public string FeedbackUrl;
		public string ServerUrl;
	}
}
