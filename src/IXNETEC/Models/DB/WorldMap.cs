/*
 * Maps one row of world_map: sequence, unlock terms, investment caps, initial trader and display
 * text, with WorldMapId assigned by the database on insert.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("world_map")]
	public class WorldMap : IDataAccessObject
	{

		/// <summary>
		/// Query results are built through this parameterless constructor, so it must stay
		/// available if other constructors are added.
		/// </summary>
		public WorldMap()
		{
		}
		[PrimaryKey,Column("world_map_id"),AutoIncrement]
		public int WorldMapId { get; set; }
		[Column("sequence")]
		public int Sequence { get; set; }
		[Column("location")]
		public string Location { get; set; }
		/// <summary>
		/// The attribute string, not the property name, decides which column is read, so this name
		/// must be kept exactly as the table defines it.
		/// </summary>
		[Column("unlock_By_world_may_id_currency")]
		public int UnlockByWorldMapIdCurrency { get; set; }
		[Column("unlock_currency")]
		public string UnlockCurrency { get; set; }
		[Column("unlock_requirement")]
		public string UnlockRequirement { get; set; }
		[Column("unlock_amount")]
		public long UnlockAmount { get; set; }
		[Column("gain_key_target")]
		public long GainKeyTarget { get; set; }
		[Column("difficulty")]
		public string Difficulty { get; set; }
		[Column("icon_name")]
		public string IconName { get; set; }
		/// <summary>
		/// The caps come in min/max pairs for gem and trader investments, and nothing here checks
		/// that min is at most max.
		/// </summary>
		[Column("min_gem_investment_cap")]
		public long MinGemInvestmentCap { get; set; }
		[Column("max_gem_investment_cap")]
		public long MaxGemInvestmentCap { get; set; }
		[Column("min_trader_investment_cap")]
		public long MinTraderInvestmentCap { get; set; }
		[Column("max_trader_investment_cap")]
		public long MaxTraderInvestmentCap { get; set; }
		[Column("initial_trader_id")]
		public int InitialTraderId { get; set; }
		[Column("default")]
		public bool Default { get; set; }
        [Column("display_name")]
        public string DisplayName { get; set; }
        [Column("is_hidden")]
        public bool IsHidden { get; set; }
        [Column("info_investor_dialog")]
        public string InfoInvestorDialog { get; set; }
        [Column("info_feature_title")]
        public string InfoFeatureTitle { get; set; }
        [Column("info_feature_description")]
        public string InfoFeatureDescription { get; set; }
	}
}
