using System;
using System.Collections.Generic;
using GameServerStandIn;
using UnityEngine;

namespace Melsatra.EventService
{
	/// <summary>
	/// An event as the game's server sends it; it runs from StartTime until EndTime (Unix
	/// seconds). Iap marks an event with its own in-app purchases.
	/// </summary>
	[Serializable]
	public class ServerEventInfo
	{
		public int EventId;
		public bool Iap;
		public long StartTime;
		public long EndTime;
	}

	[Serializable]
	public class ServerEventList
	{
		public List<ServerEventInfo> Events;
	}

	public class EventService
	{
		public static EventService Instance { get; private set; }

		private List<ServerEventInfo> _events;

		public EventService()
		{
			Instance = this;
		}

		/// <summary>
		/// Asks the server for its events the first time, or again when refresh is set, and calls
		/// back with the ones running now. Without an answer the list is empty.
		/// </summary>
		public void GetActiveEventInfo(Action<List<ServerEventInfo>> cb, bool refresh)
		{
			if (_events != null && !refresh)
			{
				cb(ActiveEvents());
				return;
			}
			GameServer.Get(ApplicationDetails.CurrentDetails.ServerUrl + "/events", (bool success, string json) => {
				if (success)
					_events = JsonUtility.FromJson<ServerEventList>(json).Events;
				cb(ActiveEvents());
			});
		}

		private List<ServerEventInfo> ActiveEvents()
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			return _events == null ? new List<ServerEventInfo>() : _events.FindAll(e => e.StartTime <= now && now < e.EndTime);
		}
	}
}
