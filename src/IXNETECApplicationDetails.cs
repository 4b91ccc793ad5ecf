/*
 * Serializable application settings that add an Android in-app purchase key and plugin settings
 * for each store, and expose the base current details as this type.
 */
using System;
using UnityEngine;
using Melsatra;
using Melsatra.MailService;


[Serializable]
public class IXNETECApplicationDetails : ApplicationDetails{
	
	public string AndroidIapKey;
	public PluginInfo IosPluginInfo;
	public PluginInfo AndroidPluginInfo;
	public PluginInfo AmazonPluginInfo;
	
	/// <summary>
	/// The cast throws if the current details object is not this subtype.
	/// </summary>
	public static new IXNETECApplicationDetails CurrentDetails{ get{ return (IXNETECApplicationDetails)ApplicationDetails.CurrentDetails;}}

	/// <summary>
	/// These accessors read only AndroidPluginInfo, so they throw if it is null.
	/// </summary>
	public AdColonyInfo AdcolonyInfo{get{ return AndroidPluginInfo.AdColonyInfo;}}
	
	public AdjustInfo AdjustInfo{ get{ return AndroidPluginInfo.AdjustInfo; } }
	public OneSignalInfo OneSignalInfo{ get{ return AndroidPluginInfo.OneSignalInfo; } }

}
