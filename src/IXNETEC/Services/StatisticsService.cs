/*
 * Lazily resolves a UserService on first access and, on each LogProgression call, hands it six
 * running investment totals by reference. Init and LogInitGame do nothing.
 */
using Melsatra;
using UnityEngine;

namespace IXNETEC.Services
{
	public class StatisticsService
	{
		private UserService _UserService;
		
		public UserService UserService
		{
			get
			{
				if (_UserService == null)
					_UserService = SC.Resolve<UserService>();
				
				return _UserService;
			}
		}
		
		/// <summary>
		/// Passed by ref, so whatever UpdatePlayerInvestmentValue writes to these fields is kept
		/// for the next LogProgression call.
		/// </summary>
		long _bondValue = 0;
		long _artifactValue = 0;
		long _stockValue = 0;
		long _jpbondValue = 0;
		long _jpartifactValue = 0;
		long _jpstockValue = 0;
		
		public StatisticsService()
		{
		}

		public void Init()
		{
		}
		
		public void LogProgression()
		{
			UserService.UpdatePlayerInvestmentValue( ref _bondValue, ref _artifactValue, ref _stockValue, ref _jpbondValue, ref _jpartifactValue, ref _jpstockValue);
		}

		public void LogInitGame()
		{
		}
	}
}
