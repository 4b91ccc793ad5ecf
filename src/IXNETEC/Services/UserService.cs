using System;
using System.Collections.Generic;
using IXNETEC.Business;
using Melsatra.Data;
using SQLite4Unity3d;
using DB = IXNETEC.Models.DB;

namespace IXNETEC.Services
{
	/// <summary>
	/// The player's data: reads and writes the save through the database service, and hands the
	/// views the business classes built from its rows.
	/// </summary>
	public class UserService
	{
		const int UserId = 1;
		static readonly string[] InvestmentTypes = { "Bond", "Artifact", "Stock" };

		readonly SQLiteDatabaseService _databaseService;

		public UserService(SQLiteDatabaseService databaseService)
		{
			_databaseService = databaseService;
		}

		SQLiteConnection Connection { get { return _databaseService.Connection; } }

		/// <summary>
		/// The player's row joined with its reward tier; null without a player row, and a null
		/// FacebookInvite without a tier.
		/// </summary>
		public UserFacebookInvite GetUserFacebookInvite(int inviteAmount)
		{
			DB.UserFacebookInvite row = Connection.Find<DB.UserFacebookInvite>(inviteAmount);
			if (row == null)
				return null;
			DB.FacebookInvite tier = Connection.Find<DB.FacebookInvite>(inviteAmount);
			return new UserFacebookInvite {
				InviteAmount = row.InviteAmount,
				State = row.State,
				FacebookInvite = tier == null ? null : new FacebookInvite {
					InviteAmount = tier.InviteAmount,
					RewardType = tier.RewardType,
					RewardAmount = tier.RewardAmount,
					Duration = tier.Duration
				}
			};
		}

		public void ChangeInviteToClaimState(UserFacebookInvite ufi)
		{
			ufi.State = (int)InviteState.Claimed;
			Connection.Execute("UPDATE user_facebook_invite SET state = ? WHERE invite_amount = ?", ufi.State, ufi.InviteAmount);
		}

		/// <summary>
		/// The tiers the player can claim with this many accepted invites.
		/// </summary>
		public int GetClaimableInviteCount(int acceptedInviteCount)
		{
			return Connection.ExecuteScalar<int>("SELECT COUNT(*) FROM user_facebook_invite WHERE state != ? AND invite_amount <= ?", (int)InviteState.Claimed, acceptedInviteCount);
		}

		public Trader GetTrader(int traderId)
		{
			DB.Trader row = Connection.Find<DB.Trader>(traderId);
			if (row == null)
				return null;
			return new Trader { TraderId = row.TraderId, TraderName = row.TraderName, TraderRank = row.TraderRank, ImageName = row.ImageName };
		}

		/// <summary>
		/// Given whether or not the player owns the trader, so a reward can show it.
		/// </summary>
		public UserTrader GetUserTraderByTraderId(int traderId)
		{
			Trader trader = GetTrader(traderId);
			return trader == null ? null : new UserTrader { Trader = trader };
		}

		/// <summary>
		/// Makes the player own the trader. Returns true when it was owned already; the player then
		/// gets GeneralConfig.TokenGachaDuplicateGem gems instead.
		/// </summary>
		public bool GainTraderById(int traderId)
		{
			DB.UserTrader row = Connection.Table<DB.UserTrader>().Where(ut => ut.TraderId == traderId).FirstOrDefault();
			if (row != null && row.IsOwned)
			{
				EarnCurrency(FacebookInviteRewardType.Gem, GeneralConfig.TokenGachaDuplicateGem);
				return true;
			}

			if (row == null)
				row = new DB.UserTrader { TraderId = traderId, Level = 1 };
			row.IsOwned = true;
			row.IsNew = true;
			if (row.UserTraderId == 0)
				Connection.Insert(row);
			else
				Connection.Update(row);
			return false;
		}

		public int GetOwnedTraderCount()
		{
			return Connection.Table<DB.UserTrader>().Where(ut => ut.IsOwned).Count();
		}

		public GeneralConfig GeneralConfig
		{
			get { return new GeneralConfig { TokenGachaDuplicateGem = Connection.Table<DB.GeneralConfig>().First().TokenGachaDuplicateGem }; }
		}

		DB.UserData UserData { get { return Connection.Find<DB.UserData>(UserId); } }

		/// <summary>
		/// Buffs are added on the world map the player is on.
		/// </summary>
		public void AddUserBuff(string buffType, long amount, int duration)
		{
			Connection.Insert(new DB.UserBuff { BuffType = buffType, Amount = amount, Duration = duration, WorldMapId = UserData.WorldMapId });
		}

		/// <summary>
		/// Gem and Token belong to the player; Coin and Learning to the world map the player is on.
		/// </summary>
		public void EarnCurrency(string currencyType, long amount)
		{
			switch (currencyType)
			{
				case "Gem":
					Connection.Execute("UPDATE user_data SET user_gem = user_gem + ? WHERE user_id = ?", amount, UserId);
					break;
				case "Token":
					Connection.Execute("UPDATE user_data SET user_token = user_token + ? WHERE user_id = ?", amount, UserId);
					break;
				case "Coin":
					Connection.Execute("UPDATE user_world_map SET user_coin = user_coin + ? WHERE world_map_id = ?", amount, UserData.WorldMapId);
					break;
				case "Learning":
					Connection.Execute("UPDATE user_world_map SET user_learning = user_learning + ? WHERE world_map_id = ?", amount, UserData.WorldMapId);
					break;
			}
		}

		/// <summary>
		/// A key with no text gives the key itself.
		/// </summary>
		public string GetTranslatedNewMessage(string key)
		{
			DB.NewMessage message = Connection.Find<DB.NewMessage>(key);
			return message != null ? message.Text : key;
		}

		public Skill GetSkill(int skillId)
		{
			return new Skill { Icon = Connection.Get<DB.Skill>(skillId).Icon };
		}

		/// <summary>
		/// The sprite name of the coin icon of the given size.
		/// </summary>
		public string GetCoinIconName(int size)
		{
			return "icon_coin_" + size;
		}

		public string GetGemIconName(int size)
		{
			return "icon_gem_" + size;
		}

		public StoreProduct GetStoreProduct(string sku)
		{
			DB.StoreProduct row = Connection.Table<DB.StoreProduct>().Where(sp => sp.Sku == sku).FirstOrDefault();
			if (row == null)
				return null;
			return new StoreProduct { StoreProductId = row.StoreProductId, Name = row.Name, Sku = row.Sku, PurchaseType = row.PurchaseType, PurchaseCost = row.PurchaseCost };
		}

		public List<StoreProductBundle> GetStoreProductBundleList(int storeProductId)
		{
			List<StoreProductBundle> list = new List<StoreProductBundle>();
			foreach (DB.StoreProductBundle row in Connection.Table<DB.StoreProductBundle>().Where(b => b.StoreProductId == storeProductId))
				list.Add(new StoreProductBundle { CurrencyType = row.CurrencyType, Amount = row.Amount });
			return list;
		}

		public Dictionary<string, float> GetAchievementProgress()
		{
			Dictionary<string, float> progress = new Dictionary<string, float>();
			foreach (DB.UserAchievement row in Connection.Table<DB.UserAchievement>())
				progress[row.SocialAchievementId] = row.Progress;
			return progress;
		}

		class InvestmentValue
		{
			public string InvestmentType { get; set; }
			public bool IsJapan { get; set; }
			public double Value { get; set; }
		}

		/// <summary>
		/// The current value of the player's bond, artifact and stock holdings, then the same three
		/// on the Japan world map.
		/// </summary>
		public void UpdatePlayerInvestmentValue(ref long bondValue, ref long artifactValue, ref long stockValue, ref long jpBondValue, ref long jpArtifactValue, ref long jpStockValue)
		{
			long[] values = new long[6];
			List<InvestmentValue> rows = Connection.Query<InvestmentValue>(
				"SELECT pi.investment_type AS InvestmentType, wm.location = ? AS IsJapan, SUM(upi.lot_count * pi.lot * upi.current_price) AS Value " +
				"FROM user_player_investment upi JOIN player_investment pi ON pi.player_investment_id = upi.player_investment_id " +
				"JOIN world_map wm ON wm.world_map_id = pi.world_map_id GROUP BY 1, 2", "Japan");
			foreach (InvestmentValue row in rows)
			{
				int index = Array.IndexOf(InvestmentTypes, row.InvestmentType);
				if (index >= 0)
					values[row.IsJapan ? index + 3 : index] = (long)row.Value;
			}
			bondValue = values[0];
			artifactValue = values[1];
			stockValue = values[2];
			jpBondValue = values[3];
			jpArtifactValue = values[4];
			jpStockValue = values[5];
		}
	}
}
