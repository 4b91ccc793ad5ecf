/*
 * Serializable plugin credential holders, grouped by PluginInfo for each store platform.
 */
using System;

[Serializable]
public class FlurryInfo
{
	public string AppKey;
}

[Serializable]
public class AdColonyInfo
{
	public string AppId;
	public string SecretKey;
	public string ZoneID;
}

[Serializable]
public class AdjustInfo
{
	public string AppToken;
}

[Serializable]
public class OneSignalInfo
{
	public string AppId;
	public string GoogleProjectId;
}

/// <summary>
/// Bundles the AdColony, Adjust and OneSignal settings for a single store.
/// </summary>
[Serializable]
public class PluginInfo
{
	public AdColonyInfo AdColonyInfo;
	public AdjustInfo AdjustInfo;
	public OneSignalInfo OneSignalInfo;
}
